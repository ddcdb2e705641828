using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Study.Tasks.Logic.Commands;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Addin.GuiOperations.Tasks
{
    public static class GenerateTask
    {
        /// <summary>
        /// Generates the task, refreshing it first when asked; the host is waited for unless it runs
        /// in async mode and waitForCompletion is false.
        /// </summary>
        public static void Execute(DataReference task, bool runInAsyncMode, bool refreshFirst, IProgressMonitor progressMonitor, bool waitForCompletion)
        {
            UIManager.Instance.InvokeOperation(nameof(GenerateTask), () =>
            {
                var context = CurrentContext.AsCommandContext;
                if (refreshFirst)
                    TasksOrTaskGroupsCommandHelperLogic.RefreshTaskOrTaskGroup(context, task, progressMonitor);
                TaskProjectSchematicCommandHelperLogic.GenerateTask(context, progressMonitor, task);
            }, waitForCompletion || !runInAsyncMode);
        }
    }
}
