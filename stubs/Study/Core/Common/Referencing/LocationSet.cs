// Stand-in of the host program's API, not the host.
using System.Collections.Generic;

namespace Melmedex.Study.Core.Common.Referencing
{
    /// <summary>
    /// A set of geometry entities, by their numbers.
    /// </summary>
    public class LocationSet
    {
        public LocationSet(params int[] entities)
        {
            Entities = new HashSet<int>(entities);
        }

        public HashSet<int> Entities { get; }
    }
}
