// Stand-in of the host program's API, not the host.
using Melmedex.Core.DataModel;
using Melmedex.UI;

namespace Melmedex.Study.Proxies.Mapdl.Application.GuiOps
{
    public class AddVariableToDiagramOperation : GuiOperation
    {
        public DataReference ShearMomentDiagramReference { get; set; }
        public string Variable { get; set; }
    }
}
