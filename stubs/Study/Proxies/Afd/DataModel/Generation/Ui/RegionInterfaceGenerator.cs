// Stand-in of the host program's API, not the host.
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Proxies.Afd.DataModel.Generation.Ui
{
    public class RegionInterfaceGenerator : UserObject { }
}
