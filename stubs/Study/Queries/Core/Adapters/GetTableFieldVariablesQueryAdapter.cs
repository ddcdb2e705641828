// Stand-in of the host program's API, not the host.
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;

namespace Melmedex.Study.Queries.Core.Adapters
{
    public class GetTableFieldVariablesQueryAdapter
    {
        /// <summary>
        /// The field variables the parent holds for the property; none when it holds none.
        /// </summary>
        public IEnumerable<string> GetTableFieldVariables(DataReference parent, string property)
        {
            return parent.Object.TableFieldVariables.TryGetValue(property, out var fields) ? fields : Enumerable.Empty<string>();
        }
    }
}
