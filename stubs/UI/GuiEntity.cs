// Stand-in of the host program's API, not the host.
using System.Collections.Generic;

namespace Melmedex.UI
{
    /// <summary>
    /// A context menu entry, or a group of entries.
    /// </summary>
    public class GuiEntity
    {
        public GuiEntity(GuiOperationMetaData metaData, params GuiEntity[] entries)
        {
            MetaData = metaData;
            GuiEntityList = new List<GuiEntity>(entries);
        }

        public GuiOperationMetaData MetaData { get; }
        public List<GuiEntity> GuiEntityList { get; }
    }
}
