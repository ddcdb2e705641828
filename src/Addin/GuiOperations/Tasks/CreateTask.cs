using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Study.Tasks.Logic.Commands;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Addin.GuiOperations.Tasks
{
    public static class CreateTask
    {
        /// <summary>
        /// Creates a task of the given type in the current project and returns it. In async mode the
        /// host is not waited for, and null comes back unless it has already created the task.
        /// </summary>
        public static DataReference ExecuteAndReturn(string taskType, bool runInAsyncMode = false, IProgressMonitor progressMonitor = null)
        {
            DataReference task = null;
            UIManager.Instance.InvokeOperation(nameof(CreateTask), () =>
            {
                task = TaskProjectSchematicCommandHelperLogic.CreateTask(CurrentContext.AsCommandContext, progressMonitor, taskType);
            }, !runInAsyncMode);
            return task;
        }
    }
}
