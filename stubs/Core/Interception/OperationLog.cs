// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.UI;

namespace Melmedex.Core.Interception
{
    /// <summary>
    /// The host's record of the operations it ran, oldest first.
    /// </summary>
    public static class OperationLog
    {
        public static List<GuiOperation> Invoked { get; } = new List<GuiOperation>();
    }
}
