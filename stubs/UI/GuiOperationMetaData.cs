// Stand-in of the host program's API, not the host.
using System;
using Melmedex.Core.DataModel;

namespace Melmedex.UI
{
    /// <summary>
    /// What the host knows of an operation: its type and, for a menu entry, where it was offered
    /// and the arguments it was offered with.
    /// </summary>
    public class GuiOperationMetaData
    {
        public GuiOperationMetaData(Type operationType, DataReference uiContext = null, GuiOperationArgs arguments = null)
        {
            OperationType = operationType;
            UiContext = uiContext;
            Arguments = arguments ?? new GuiOperationArgs();
        }

        public Type OperationType { get; }
        public string Name => OperationType.Name;
        public DataReference UiContext { get; }
        public GuiOperationArgs Arguments { get; }
    }
}
