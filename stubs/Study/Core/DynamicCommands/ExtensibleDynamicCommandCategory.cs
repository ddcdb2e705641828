// Stand-in of the host program's API, not the host.
namespace Melmedex.Study.Core.DynamicCommands
{
    public enum ExtensibleDynamicCommandCategory
    {
        Required,
        NonRequired
    }
}
