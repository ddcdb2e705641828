// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Addin.Gui.GuiOp.ExtensibleNonRequired;
using Melmedex.Study.Core.DynamicCommands;
using Melmedex.Study.Core.ExtensionMethods;
using Melmedex.Study.Services.Controls.Import;
using Melmedex.Study.Tasks.Logic;
using Melmedex.UI.Views;

namespace Melmedex.UI
{
    public class ContextMenuManager
    {
        /// <summary>
        /// NonRequired with a TypeStringArgument that names an object type of the host: one group whose
        /// entry creates that type under the context. Required on an Import task: the import sources.
        /// Anything else: nothing.
        /// </summary>
        public IEnumerable<GuiEntity> GetApplicableGuiEntities(DataReference context, View view, string contextMenu, GuiOperationArgs args)
        {
            if (contextMenu == ExtensibleDynamicCommandCategoryUtilities.FindContextMenuNameForCategory(ExtensibleDynamicCommandCategory.NonRequired)
                && args != null && args.TryGetValue("TypeStringArgument", out var type)
                && DynamicCommandCreateEntityOperation.FindObjectType(type as string) != null)
            {
                var entry = new GuiEntity(new GuiOperationMetaData(typeof(DynamicCommandCreateEntityOperation), context, args));
                return new[] { new GuiEntity(null, entry) };
            }

            if (contextMenu == ExtensibleDynamicCommandCategoryUtilities.FindContextMenuNameForCategory(ExtensibleDynamicCommandCategory.Required)
                && context.TryBind(out ProjectTask task) && task.Type == "Import")
            {
                return new[] { typeof(AddGeometryImportSourceOperation), typeof(AddMeshImportSourceOperation), typeof(AddActiveCADAttachSourceOperation) }
                    .Select(operationType => new GuiEntity(new GuiOperationMetaData(operationType, context))).ToList();
            }

            return Enumerable.Empty<GuiEntity>();
        }
    }
}
