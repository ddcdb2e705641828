using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Study.Tasks.Logic.Commands;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Addin.GuiOperations.Tasks
{
    public static class CreateUpstreamTask
    {
        /// <summary>
        /// Creates a task of the given type that feeds the existing task and returns it; in async
        /// mode as CreateTask.
        /// </summary>
        public static DataReference ExecuteAndReturn(DataReference existingTask, string taskType, bool runInAsyncMode = false, IProgressMonitor progressMonitor = null)
        {
            DataReference task = null;
            UIManager.Instance.InvokeOperation(nameof(CreateUpstreamTask), () =>
            {
                task = TaskProjectSchematicCommandHelperLogic.CreateUpstreamTask(CurrentContext.AsCommandContext, progressMonitor, existingTask, taskType);
            }, !runInAsyncMode);
            return task;
        }
    }
}
