// Stand-in of the host program's API, not the host.
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Core.Common
{
    public class PhysicsDefinition : UserObject
    {
        public string ID { get; set; }
    }
}
