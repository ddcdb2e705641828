// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.Study.Core.Common.Import;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Tasks.Logic
{
    /// <summary>
    /// A task of the project: its type, its settings (its children), the tasks downstream of it,
    /// and how often it was generated and refreshed.
    /// </summary>
    public class ProjectTask : UserObject
    {
        public ProjectTask(string type)
        {
            Type = type;
            if (type == "Import")
                Add(new Import());
        }

        public string Type { get; }
        public List<ProjectTask> Downstream { get; } = new List<ProjectTask>();
        public int GenerateCount { get; set; }
        public int RefreshCount { get; set; }
    }
}
