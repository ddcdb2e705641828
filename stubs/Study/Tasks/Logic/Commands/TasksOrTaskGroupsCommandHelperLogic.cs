// Stand-in of the host program's API, not the host.
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Tasks.Logic.Commands
{
    public static class TasksOrTaskGroupsCommandHelperLogic
    {
        public static void RefreshTaskOrTaskGroup(Document context, DataReference task, IProgressMonitor progressMonitor)
        {
            ((ProjectTask)task.Object).RefreshCount++;
        }
    }
}
