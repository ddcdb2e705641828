// Stand-in of the host program's API, not the host.
using Melmedex.Core.DataModel;

namespace Melmedex.Core.Commands.Standard
{
    public static class SetEntityPropertyCommand
    {
        /// <summary>
        /// Sets the named property of the referenced object.
        /// </summary>
        public static void InvokeAndWait(DataReference reference, string property, object value)
        {
            reference.Object.GetType().GetProperty(property).SetValue(reference.Object, value);
        }
    }
}
