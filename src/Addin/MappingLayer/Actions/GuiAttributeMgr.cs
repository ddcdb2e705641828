using System;
using System.Reflection;

namespace Melmedex.Study.DataAccessObject.Addin.MappingLayer.Actions
{
    public class GuiAttributeMgr
    {
        private static GuiAttributeMgr _Instance = null;
        public static GuiAttributeMgr Instance => _Instance ?? (_Instance = new GuiAttributeMgr());

        /// <summary>
        /// The operation type named by the class's GuiOpMap attribute; null when it has none.
        /// </summary>
        public Type GetTypeForHelpAttribute(Type type)
        {
            return type.GetCustomAttribute<GuiOpMapAttribute>()?.TypeOfGuiOp;
        }
    }
}
