// Stand-in of the host program's API, not the host.
using System;
using System.Collections.Generic;

namespace Melmedex.UI
{
    public class GuiOperationRegistry
    {
        private readonly Dictionary<Type, GuiOperationMetaData> _metaData = new Dictionary<Type, GuiOperationMetaData>();

        /// <summary>
        /// The metadata of a registered operation type; null for any other type.
        /// </summary>
        public GuiOperationMetaData GetMetaDataForType(Type type)
        {
            return type != null && _metaData.TryGetValue(type, out var metaData) ? metaData : null;
        }

        public void RegisterType(Type type)
        {
            _metaData.Add(type, new GuiOperationMetaData(type));
        }
    }
}
