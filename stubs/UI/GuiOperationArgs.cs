// Stand-in of the host program's API, not the host.
using System.Collections.Generic;

namespace Melmedex.UI
{
    /// <summary>
    /// Operation arguments by property name.
    /// </summary>
    public class GuiOperationArgs : Dictionary<string, object> { }
}
