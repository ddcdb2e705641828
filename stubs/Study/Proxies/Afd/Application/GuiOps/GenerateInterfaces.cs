// Stand-in of the host program's API, not the host.
using Melmedex.UI;

namespace Melmedex.Study.Proxies.Afd.Application.GuiOps
{
    public class GenerateInterfaces : GuiOperation { }
}
