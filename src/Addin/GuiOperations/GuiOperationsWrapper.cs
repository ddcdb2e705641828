using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Addin.Gui.GuiOp;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Addin.GuiOperations
{
    /// <summary>
    /// Runs host operations on a selection.
    /// </summary>
    public static class GuiOperationsWrapper
    {
        /// <summary>
        /// Runs the operation that the action class maps to through its GuiOpMap attribute on one item.
        /// </summary>
        public static void MetaDataInvokeOpWithSelection(DataReference selection, Type actionType)
        {
            InvokeOpWithItems(new[] { selection }, actionType);
        }

        /// <summary>
        /// Runs the operation that the action class maps to once over all the objects.
        /// </summary>
        public static void MetaDataInvokeOpWithSelections(IEnumerable<UserObject> selections, Type actionType)
        {
            InvokeOpWithItems(selections.Select(selection => selection.GetDataReference()), actionType);
        }

        /// <summary>
        /// Runs the operation of the metadata on the object, with the arguments when given.
        /// </summary>
        public static void MetaDataInvokeOpWithSelection(UserObject selection, GuiOperationMetaData metaData, GuiOperationArgs args = null)
        {
            var studyGuiEventArgs = new StudyGuiEventArgs();
            foreach (var argument in args ?? new GuiOperationArgs())
                studyGuiEventArgs[argument.Key] = argument.Value;
            studyGuiEventArgs.ApplicableItems.Add(selection.GetDataReference());
            UIManager.Instance.InvokeOperation(metaData, studyGuiEventArgs);
        }

        private static void InvokeOpWithItems(IEnumerable<DataReference> items, Type actionType)
        {
            var guiOperationType = GuiAttributeMgr.Instance.GetTypeForHelpAttribute(actionType);
            var metaData = UIManager.Instance.GuiOperationRegistry.GetMetaDataForType(guiOperationType);
            var studyGuiEventArgs = new StudyGuiEventArgs();
            studyGuiEventArgs.ApplicableItems.AddRange(items);
            UIManager.Instance.InvokeOperation(metaData, studyGuiEventArgs);
        }
    }
}
