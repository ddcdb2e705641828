// Stand-in of the host program's API, not the host.
using Melmedex.Core.DataModel;
using Melmedex.Study.Tasks.Logic;

namespace Melmedex.Study.Queries.Tasks
{
    public static class TasksOrTaskGroupsGuiQuery
    {
        public static string GetTaskOrTaskGroupType(DataReference task) => ((ProjectTask)task.Object).Type;
    }
}
