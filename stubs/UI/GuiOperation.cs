// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.Core.DataModel;

namespace Melmedex.UI
{
    /// <summary>
    /// An operation of the host; the host sets its properties from the arguments, then runs it.
    /// </summary>
    public class GuiOperation
    {
        /// <summary>
        /// The object whose menu offered the operation, if any.
        /// </summary>
        public DataReference Context { get; set; }

        /// <summary>
        /// The items the operation acts on.
        /// </summary>
        public List<DataReference> Selection { get; } = new List<DataReference>();

        public virtual void Execute() { }
    }
}
