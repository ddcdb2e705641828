// Stand-in of the host program's API, not the host.
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Core.Common.BoundaryConditions
{
    public class Boundary : UserObject { }
}
