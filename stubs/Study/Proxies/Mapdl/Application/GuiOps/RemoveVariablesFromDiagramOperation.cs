// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.UI;

namespace Melmedex.Study.Proxies.Mapdl.Application.GuiOps
{
    public class RemoveVariablesFromDiagramOperation : GuiOperation
    {
        public DataReference ShearMomentDiagramReference { get; set; }
        public IEnumerable<string> Variables { get; set; }
    }
}
