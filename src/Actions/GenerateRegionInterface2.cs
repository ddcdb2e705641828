using Melmedex.Core.DataModel;
using Melmedex.Core.Interception;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions;
using Melmedex.Study.Proxies.Fluent.Application.GuiOps;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Actions
{
    /// <summary>
    /// This class describes the logic of generate interfaces operation.
    /// </summary>
    [GuiOpMap(TypeOfGuiOp = typeof(GenerateInterfaces2))]
    public static class GenerateRegionInterface2
    {
        public static void Execute(DataReference drefSelection)
        {
            var studyGuiEventArgs = new Melmedex.Study.Addin.Gui.GuiOp.StudyGuiEventArgs();
            studyGuiEventArgs.ApplicableItems.Add(drefSelection);
            // Metadata is looked up for the mapped GenerateInterfaces2 type; an unregistered
            // operation reaches InvokeOperation with null metadata.
            var metaData = UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(typeof(GenerateInterfaces2));
            UIManager.Instance.InvokeOperation(metaData, studyGuiEventArgs);
        }
    }
}
