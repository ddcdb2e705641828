// Stand-in of the host program's API, not the host.
// It registers the host's own operations at start, runs each operation at once, and records it.
using System;
using System.Linq;
using Melmedex.Core.Interception;
using Melmedex.Study.Addin.Gui.GuiOp;
using Melmedex.Study.Addin.Gui.GuiOp.ExtensibleNonRequired;
using Melmedex.Study.Proxies.Aem.Application.GuiOps;
using Melmedex.Study.Proxies.Afd.Application.GuiOps;
using Melmedex.Study.Proxies.Fluent.Application.GuiOps;
using Melmedex.Study.Proxies.Mapdl.Application.GuiOps;
using Melmedex.Study.Services.Controls.Import;

namespace Melmedex.UI
{
    public class UIManager
    {
        private readonly Workspace _workspace = new Workspace();

        private UIManager()
        {
            foreach (var type in new[] { typeof(GenerateInteractions), typeof(GenerateConductionPaths), typeof(GenerateInterfaces),
                typeof(GenerateInterfaces2), typeof(DynamicCommandCreateEntityOperation), typeof(AddGeometryImportSourceOperation),
                typeof(AddMeshImportSourceOperation), typeof(AddActiveCADAttachSourceOperation) })
            {
                GuiOperationRegistry.RegisterType(type);
            }
        }

        public static UIManager Instance { get; } = new UIManager();

        public GuiOperationRegistry GuiOperationRegistry { get; } = new GuiOperationRegistry();

        public ContextMenuManager ContextMenuManager { get; } = new ContextMenuManager();

        public Workspace GetActiveWorkspace() => _workspace;

        /// <summary>
        /// Runs the operation with the metadata's and the given arguments set on its properties by
        /// name, on the selection that StudyGuiEventArgs carry, and records it in OperationLog.
        /// </summary>
        public void InvokeOperation(GuiOperationMetaData metaData, GuiOperationArgs args = null)
        {
            if (metaData == null)
                throw new ArgumentNullException(nameof(metaData));

            var operation = (GuiOperation)Activator.CreateInstance(metaData.OperationType);
            operation.Context = metaData.UiContext;
            foreach (var argument in metaData.Arguments.Concat(args ?? new GuiOperationArgs()))
                metaData.OperationType.GetProperty(argument.Key)?.SetValue(operation, argument.Value);
            if (args is StudyGuiEventArgs eventArgs)
                operation.Selection.AddRange(eventArgs.ApplicableItems);
            operation.Execute();
            OperationLog.Invoked.Add(operation);
        }

        /// <summary>
        /// Runs the action as one named operation; the stand-in always runs it at once.
        /// </summary>
        public void InvokeOperation(string name, Action action, bool waitForCompletion)
        {
            action();
        }
    }
}
