/*
 * Exposes the table field variable adapter through IPropertyTableQuery, returning the variables
 * for a parent and property as a List.
 */
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.DataAccessObject.Contracts;
using Melmedex.Study.Queries.Core.Adapters;

namespace Melmedex.Study.DataAccessObject.Query
{
    public class PropertyTableQuery : IPropertyTableQuery
    {
        private GetTableFieldVariablesQueryAdapter _getTableFieldVariablesQueryAdapter;
        public PropertyTableQuery(
            GetTableFieldVariablesQueryAdapter getTableFieldVariablesQueryAdapter)
        {
            _getTableFieldVariablesQueryAdapter = getTableFieldVariablesQueryAdapter;
        }

        public List<string> GetTableFieldVariables(DataReference parent,
            string property)
        {
            // ToList gives each caller a separate list of the adapter's results.
            return _getTableFieldVariablesQueryAdapter.GetTableFieldVariables(parent, property).ToList();
        }
    }
}
