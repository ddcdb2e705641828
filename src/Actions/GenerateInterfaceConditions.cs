/*
 * Two Execute overloads take either one data reference or a collection of user objects and hand it
 * to GuiOperationsWrapper to invoke the GenerateInteractions operation mapped by the class
 * attribute. Both pass this class's type rather than the operation type.
 */
using Melmedex.Core.DataModel;
using Melmedex.Core.Interception;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Addin.GuiOperations;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions;
using Melmedex.Study.Proxies.Mapdl.Application.GuiOps;
using Melmedex.UI;
using System.Collections.Generic;

namespace Melmedex.Study.DataAccessObject.Actions
{
    /// <summary>
    /// This class describes the logic of generate interactions operation.
    /// </summary>
    [GuiOpMap(TypeOfGuiOp = typeof(GenerateInteractions))]
    public static class GenerateInterfaceConditions
    {
        /// <summary>
        /// InterfaceGeneratorLogic.CreateInterfaceConditions calls this overload with the
        /// InterfaceGenerator it has just created when generate is true.
        /// </summary>
        public static void Execute(DataReference drefSelections)
        {
            GuiOperationsWrapper.MetaDataInvokeOpWithSelection(drefSelections, typeof(GenerateInterfaceConditions));
        }

        /// <summary>
        /// This overload covers several user objects at once and uses the wrapper's plural method.
        /// </summary>
        public static void Execute(IEnumerable<UserObject> drefSelections)
        {
            GuiOperationsWrapper.MetaDataInvokeOpWithSelections(drefSelections, typeof(GenerateInterfaceConditions));
        }
    }
}
