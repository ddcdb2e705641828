// Stand-in of the host program's API, not the host.
namespace Melmedex.Study.Core.Common.Import
{
    public class GeometryImportSource : ImportSource { }
}
