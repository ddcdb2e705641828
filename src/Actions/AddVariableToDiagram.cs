using Melmedex.Core.DataModel;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions;
using Melmedex.Study.Proxies.Mapdl.Application.GuiOps;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Actions
{
    /// <summary>
    /// This class describes the logic of add shear moment diagram variable operation.
    /// </summary>
    [GuiOpMap(TypeOfGuiOp = typeof(AddVariableToDiagramOperation))]
    public static class AddVariableToDiagram
    {
        /// <summary>
        /// This static constructor ensures that the operation is registered by TC.
        /// </summary>
        static AddVariableToDiagram()
        {
            // The check before registering keeps a second registration of the same operation type
            // from happening when it is already known.
            if (UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(typeof(AddVariableToDiagramOperation)) == null)
            {
                UIManager.Instance.GuiOperationRegistry.RegisterType(typeof(AddVariableToDiagramOperation));
            }
        }

        /// <summary>
        /// Executes the AddVariableToDiagram operation
        /// </summary>
        public static void Execute(DataReference chartRef, string variable) 
        {
            // The operation type is resolved from the GuiOpMap attribute on this class, so the
            // attribute and the registered type must match for metadata to be found.
            var guiOperationType = GuiAttributeMgr.Instance.GetTypeForHelpAttribute(typeof(AddVariableToDiagram));
            var metaData = UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(guiOperationType);
            // Without registered metadata the call silently does nothing.
            if (metaData == null) { return; }

            // Argument keys are the operation's property names, so renaming those properties keeps
            // the keys in step.
            var guiOperationArgs = new GuiOperationArgs()
            {
                [nameof(AddVariableToDiagramOperation.ShearMomentDiagramReference)] = chartRef,
                [nameof(AddVariableToDiagramOperation.Variable)] = variable
            };
            UIManager.Instance.InvokeOperation(metaData, guiOperationArgs);
        }
    }
}
