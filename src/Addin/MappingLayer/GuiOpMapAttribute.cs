using System;

namespace Melmedex.Study.DataAccessObject.Addin.MappingLayer
{
    /// <summary>
    /// Maps an action class to the host operation that it runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GuiOpMapAttribute : Attribute
    {
        /// <summary>
        /// The type of the host operation.
        /// </summary>
        public Type TypeOfGuiOp { get; set; }
    }
}
