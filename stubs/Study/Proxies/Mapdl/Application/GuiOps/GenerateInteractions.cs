// Stand-in of the host program's API, not the host.
using Melmedex.UI;

namespace Melmedex.Study.Proxies.Mapdl.Application.GuiOps
{
    public class GenerateInteractions : GuiOperation { }
}
