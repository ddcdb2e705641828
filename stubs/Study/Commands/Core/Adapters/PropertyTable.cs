// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.Core.Expressions;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.Commands.Core.Adapters
{
    public class PropertyTable : UserObject
    {
        public string Property { get; set; }
        public List<string> Fields { get; set; }
        public TableInterpolationEnum Interpolation { get; set; }
        public TableInterpolationBeyondBoundsEnum BeyondBounds { get; set; }
    }
}
