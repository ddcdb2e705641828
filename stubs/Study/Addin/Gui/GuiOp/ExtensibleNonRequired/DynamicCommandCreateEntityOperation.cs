// Stand-in of the host program's API, not the host.
using System;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Objects;
using Melmedex.UI;

namespace Melmedex.Study.Addin.Gui.GuiOp.ExtensibleNonRequired
{
    /// <summary>
    /// Creates an object of the named type under the object whose menu offered it.
    /// </summary>
    public class DynamicCommandCreateEntityOperation : GuiOperation
    {
        public string TypeStringArgument { get; set; }

        public override void Execute()
        {
            InvokeDynamicCommandCreateEntityOperation(Context, TypeStringArgument, Context);
        }

        /// <summary>
        /// The object type of the host with that class name, or null.
        /// </summary>
        public static Type FindObjectType(string name)
        {
            return typeof(UserObject).Assembly.GetTypes().FirstOrDefault(type => type.Name == name && typeof(UserObject).IsAssignableFrom(type));
        }

        public static DataReference InvokeDynamicCommandCreateEntityOperation(DataReference uiContext, string type, DataReference parent)
        {
            return parent.Object.Add((UserObject)Activator.CreateInstance(FindObjectType(type))).GetDataReference();
        }
    }
}
