// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common;

namespace Melmedex.Study.Proxies.Mapdl.Application.Queries
{
    public static class GetAllContactsQuery
    {
        /// <summary>
        /// The contacts that lie under the physics definition.
        /// </summary>
        public static IEnumerable<DataReference> InvokeAndWait(DataReference physicsDefinition)
        {
            return physicsDefinition.Object.GetChildObjects<Contact>(GetObjectsFlags.Recurse).Select(contact => contact.GetDataReference()).ToList();
        }
    }
}
