/*
 * Creates an entity of a named type by finding a matching item in the non-required category
 * context menu for a data reference and invoking it. Each public method builds the same
 * GuiOperationArgs with the type string under "TypeStringArgument" and makes the "WebUIView" view
 * active in the active workspace. It then asks the context menu manager for the applicable GUI
 * entities. Execute runs the chosen menu item's own operation. ExecuteAndReturn instead runs the
 * create-entity dynamic command inside a named operation and returns the reference it produces.
 * When nothing applicable is found, both throw a user-readable failure that names the type.
 */
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.Locale;
using Melmedex.Study.Core.DynamicCommands;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer;
using Melmedex.Study.DataAccessObject.Contracts;
using Melmedex.Study.Addin.Gui.GuiOp.ExtensibleNonRequired;
using Melmedex.UI;
using Melmedex.UI.Views;

namespace Melmedex.Study.DataAccessObject.Creation
{
    [GuiOpMap(TypeOfGuiOp = typeof(DynamicCommandCreateEntityOperation))]
    public class CommonCreation : ICommonCreation
    {
        /// <summary>
        /// Backing field for Instance, which creates it on first access and reuses it afterwards.
        /// </summary>
        private static CommonCreation _Instance = null;
        public static CommonCreation Instance => _Instance ?? (_Instance = new CommonCreation());

        public void Execute(UserObject itemContext, string type)
        {
            // Converts the user object to its data reference and keeps the default index of 0, so
            // the first applicable item is invoked.
            Execute(itemContext.GetDataReference(), type);
        }

        public void Execute(DataReference dataReferenceContext, string type, int index = 0)
        {
            var args = new GuiOperationArgs();
            args["TypeStringArgument"] = type;
            var menuManager = UIManager.Instance.ContextMenuManager;
            var activeView = UIManager.Instance.GetActiveWorkspace().GetView("WebUIView");
            var workspace = UIManager.Instance.GetActiveWorkspace();
            // The view is made active before the menu query, and the same view object is passed to
            // that query.
            workspace.SetActiveView(activeView);
            var contextMenu = ExtensibleDynamicCommandCategoryUtilities.FindContextMenuNameForCategory(ExtensibleDynamicCommandCategory.NonRequired);
            var applicableGuiEntities = menuManager.GetApplicableGuiEntities(dataReferenceContext, activeView, contextMenu, args).ToList();

            // Only the first applicable group is used, and index must fall inside its
            // GuiEntityList. For example, with two items, index 0 or 1 is invoked and index 2
            // falls through to the exception.
            if (applicableGuiEntities.Any() && index < applicableGuiEntities.First().GuiEntityList.Count)
            {
                var item = applicableGuiEntities.First().GuiEntityList[index];
                UIManager.Instance.InvokeOperation(item.MetaData);
                return;
            }
            throw new UserReadableFailureException(Message.Format("{0} could not be created. Define {0} again.", type));
        }

        public DataReference ExecuteAndReturn(DataReference dataReferenceContext, string type)
        {        
            var args = new GuiOperationArgs();
            args["TypeStringArgument"] = type;
            var menuManager = UIManager.Instance.ContextMenuManager;
            var activeView = UIManager.Instance.GetActiveWorkspace().GetView("WebUIView");
            var workspace = UIManager.Instance.GetActiveWorkspace();
            workspace.SetActiveView(activeView);
            var contextMenu = ExtensibleDynamicCommandCategoryUtilities.FindContextMenuNameForCategory(ExtensibleDynamicCommandCategory.NonRequired);
            var applicableGuiEntities = menuManager.GetApplicableGuiEntities(dataReferenceContext, activeView, contextMenu, args);

            // Reuses the result if it is already an array, so the query result is enumerated at
            // most once for the checks and the selection below.
            var applicable = applicableGuiEntities as GuiEntity[] ?? applicableGuiEntities.ToArray();
            // Fails when there is no group, or when the first group has no items.
            if (!applicable.Any() || !applicable.First().GuiEntityList.Any())
            {
                throw new UserReadableFailureException(Message.Format("{0} could not be created. Define {0} again.", type));
            }
            
            // Only the first item is used, and only for its UiContext metadata; the command itself
            // is chosen by type.
            var item = applicable.First().GuiEntityList.First();
            DataReference createdItem = null;
            // createdItem is assigned inside the callback, so the method returns whatever the
            // command produced if the callback ran, and null otherwise.
            UIManager.Instance.InvokeOperation("CreateAndReturnEntityOperation", () =>
            {
                createdItem = DynamicCommandCreateEntityOperation.InvokeDynamicCommandCreateEntityOperation(item.MetaData.UiContext, type, dataReferenceContext);
            }, true);

            return createdItem;
        }
    }
}
