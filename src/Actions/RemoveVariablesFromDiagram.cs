/*
 * Registers the RemoveVariablesFromDiagramOperation GUI operation when the class is first used,
 * then invokes it for a chart reference and a set of variable names. Because the static
 * constructor runs before Execute, registration is in place before Execute looks up metadata.
 * Execute gets the operation type from this class through the help-attribute lookup, fetches its
 * metadata and passes arguments keyed by the operation's property names.
 */
using Melmedex.Core.DataModel;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions;
using Melmedex.Study.Proxies.Mapdl.Application.GuiOps;
using Melmedex.UI;
using System.Collections.Generic;

namespace Melmedex.Study.DataAccessObject.Actions
{
    /// <summary>
    /// This class describes the logic of remove shear moment diagram variables operation.
    /// </summary>
    [GuiOpMap(TypeOfGuiOp = typeof(RemoveVariablesFromDiagramOperation))]
    public class RemoveVariablesFromDiagram
    {
        /// <summary>
        /// This static constructor ensures that the operation is registered by TC.
        /// </summary>
        static RemoveVariablesFromDiagram()
        {
            // Registering only when no metadata exists avoids registering the type a second time
            // if it is already known.
            if (UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(typeof(RemoveVariablesFromDiagramOperation)) == null)
            {
                UIManager.Instance.GuiOperationRegistry.RegisterType(typeof(RemoveVariablesFromDiagramOperation));
            }
        }

        /// <summary>
        /// Executes the RemoveVariablesFromDiagram operation
        /// </summary>
        public static void Execute(DataReference chartRef, IEnumerable<string> variables)
        {
            var guiOperationType = GuiAttributeMgr.Instance.GetTypeForHelpAttribute(typeof(RemoveVariablesFromDiagram));
            var metaData = UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(guiOperationType);
            // Without metadata, Execute returns quietly and nothing is invoked.
            if (metaData == null) { return; }

            // The keys come from nameof on the operation's properties, so renaming those
            // properties keeps the keys in step.
            var guiOperationArgs = new GuiOperationArgs()
            {
                [nameof(RemoveVariablesFromDiagramOperation.ShearMomentDiagramReference)] = chartRef,
                [nameof(RemoveVariablesFromDiagramOperation.Variables)] = variables
            };
            UIManager.Instance.InvokeOperation(metaData, guiOperationArgs);
        }
    }
}
