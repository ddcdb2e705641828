// Stand-in of the host program's API, not the host.
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Core.Common.Import
{
    public class ImportSource : UserObject
    {
        public string FilePath { get; set; }
    }
}
