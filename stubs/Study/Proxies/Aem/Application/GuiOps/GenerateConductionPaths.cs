// Stand-in of the host program's API, not the host.
using Melmedex.UI;

namespace Melmedex.Study.Proxies.Aem.Application.GuiOps
{
    public class GenerateConductionPaths : GuiOperation { }
}
