// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;

namespace Melmedex.Study.Tasks.Logic.Queries
{
    public static class TaskGraphManagementQueryLogic
    {
        /// <summary>
        /// Every task downstream of the given one, directly or through others, once each.
        /// </summary>
        public static IEnumerable<DataReference> GetAllDownstreamTasksOrTaskGroups(DataReference task)
        {
            return ((ProjectTask)task.Object).Downstream
                .SelectMany(downstream => new[] { downstream.GetDataReference() }.Concat(GetAllDownstreamTasksOrTaskGroups(downstream.GetDataReference())))
                .Distinct().ToList();
        }
    }
}
