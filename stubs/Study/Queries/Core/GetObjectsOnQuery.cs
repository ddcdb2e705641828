// Stand-in of the host program's API, not the host.
// It knows the "Any" search only and has no occluded objects.
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common.Referencing;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Queries.Core
{
    public static class GetObjectsOnQuery
    {
        /// <summary>
        /// The objects of the named type under the reference that share an entity with the locations.
        /// </summary>
        public static IEnumerable<DataReference> InvokeAndWait(DataReference reference, LocationSet locations,
            string objectType, string searchOption, bool evenIfOccluded)
        {
            return reference.Object.GetChildObjects<UserObject>(GetObjectsFlags.Recurse)
                .Where(obj => obj.GetType().Name == objectType && obj.Location != null && obj.Location.Entities.Overlaps(locations.Entities))
                .Select(obj => obj.GetDataReference()).ToList();
        }
    }
}
