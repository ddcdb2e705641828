// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Proxies.Afd.DataModel.Specializations
{
    public class RegionInterface : UserObject
    {
        public List<DataReference> PhysicsRegions1 { get; set; }
        public List<DataReference> PhysicsRegions2 { get; set; }
    }
}
