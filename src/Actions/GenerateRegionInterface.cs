using Melmedex.Core.DataModel;
using Melmedex.Core.Interception;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions;
using Melmedex.Study.Proxies.Afd.Application.GuiOps;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Actions
{
    /// <summary>
    /// This class describes the logic of generate interfaces operation.
    /// </summary>
    [GuiOpMap(TypeOfGuiOp = typeof(GenerateInterfaces))]
    public static class GenerateRegionInterface
    {
        public static void Execute(DataReference drefSelection)
        {
            var studyGuiEventArgs = new Melmedex.Study.Addin.Gui.GuiOp.StudyGuiEventArgs();
            studyGuiEventArgs.ApplicableItems.Add(drefSelection);
            // Metadata is looked up for the operation type itself and passed on without a null check.
            var metaData = UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(typeof(GenerateInterfaces));
            UIManager.Instance.InvokeOperation(metaData, studyGuiEventArgs);
        }
    }
}
