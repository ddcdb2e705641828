// Stand-in of the host program's API, not the host: the open document, a root that callers fill.
namespace Melmedex.Study.Core.Objects
{
    public class Document : UserObject
    {
        public static Document Current { get; set; } = new Document();
    }
}
