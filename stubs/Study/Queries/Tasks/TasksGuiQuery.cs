// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Queries.Tasks
{
    public static class TasksGuiQuery
    {
        public static IEnumerable<DataReference> GetTaskSettings(DataReference task)
        {
            return task.Object.GetChildObjects<UserObject>().Select(settings => settings.GetDataReference()).ToList();
        }
    }
}
