// Stand-in of the host program's API, not the host.
namespace Melmedex.Study.Core.DynamicCommands
{
    public static class ExtensibleDynamicCommandCategoryUtilities
    {
        public static string FindContextMenuNameForCategory(ExtensibleDynamicCommandCategory category) => category + "ContextMenu";
    }
}
