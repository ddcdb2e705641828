// Stand-in of the host program's API, not the host.
using Melmedex.Study.Core.Objects;

namespace Melmedex.Core.Commands
{
    public static class CurrentContext
    {
        /// <summary>
        /// Commands act on the open document.
        /// </summary>
        public static Document AsCommandContext => Document.Current;
    }
}
