// Stand-in of the host program's API, not the host.
using Melmedex.UI;

namespace Melmedex.Study.Proxies.Fluent.Application.GuiOps
{
    public class GenerateInterfaces2 : GuiOperation { }
}
