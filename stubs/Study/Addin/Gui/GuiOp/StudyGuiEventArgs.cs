// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.UI;

namespace Melmedex.Study.Addin.Gui.GuiOp
{
    /// <summary>
    /// Arguments that also carry the selection an operation acts on.
    /// </summary>
    public class StudyGuiEventArgs : GuiOperationArgs
    {
        public List<DataReference> ApplicableItems { get; } = new List<DataReference>();
    }
}
