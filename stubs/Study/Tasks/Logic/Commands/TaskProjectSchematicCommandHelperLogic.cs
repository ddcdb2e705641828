// Stand-in of the host program's API, not the host.
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Tasks.Logic.Commands
{
    public static class TaskProjectSchematicCommandHelperLogic
    {
        public static DataReference CreateTask(Document context, IProgressMonitor progressMonitor, string type)
        {
            return context.Add(new ProjectTask(type)).GetDataReference();
        }

        /// <summary>
        /// Creates a task that feeds the given one.
        /// </summary>
        public static DataReference CreateUpstreamTask(Document context, IProgressMonitor progressMonitor, DataReference task, string type)
        {
            var upstream = context.Add(new ProjectTask(type));
            upstream.Downstream.Add((ProjectTask)task.Object);
            return upstream.GetDataReference();
        }

        public static void GenerateTask(Document context, IProgressMonitor progressMonitor, DataReference task)
        {
            ((ProjectTask)task.Object).GenerateCount++;
        }
    }
}
