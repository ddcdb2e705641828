// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.Expressions;

namespace Melmedex.Study.Commands.Core.Adapters
{
    public class CreatePropertyTableCommandAdapter
    {
        /// <summary>
        /// Adds a table for the property under the parent and returns its reference.
        /// </summary>
        public DataReference CreatePropertyTable(DataReference parent, string property, List<string> fields,
            TableInterpolationEnum interpolation, TableInterpolationBeyondBoundsEnum bounds)
        {
            var table = new PropertyTable { Property = property, Fields = fields, Interpolation = interpolation, BeyondBounds = bounds };
            return parent.Object.Add(table).GetDataReference();
        }
    }
}
