/*
 * Puts the one selected data reference into study GUI event arguments and invokes the
 * GenerateConductionPaths GUI operation through the UI manager.
 */
using Melmedex.Core.DataModel;
using Melmedex.Core.Interception;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions;
using Melmedex.Study.Proxies.Aem.Application.GuiOps;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Actions
{
    /// <summary>
    /// This class describes the logic of generate conduction paths operation.
    /// </summary>
    [GuiOpMap(TypeOfGuiOp = typeof(GenerateConductionPaths))]
    public static class GenerateAllConductionPaths
    {
        /// <summary>
        /// The reference passed in becomes the operation's only applicable item.
        /// </summary>
        public static void Execute(DataReference drefSelection)
        {
            var studyGuiEventArgs = new Melmedex.Study.Addin.Gui.GuiOp.StudyGuiEventArgs();
            studyGuiEventArgs.ApplicableItems.Add(drefSelection);
            // Metadata is fetched by the mapped operation type directly, not through the
            // help-attribute lookup the diagram actions use, and this class registers nothing
            // beforehand.
            var metaData = UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(typeof(GenerateConductionPaths));
            UIManager.Instance.InvokeOperation(metaData, studyGuiEventArgs);
        }
    }
}
