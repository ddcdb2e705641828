using System.Collections.Generic;
using Melmedex.Core.DataModel;

namespace Melmedex.Study.DataAccessObject.Contracts
{
    /// <summary>
    /// Reads the field variables a property table of an object can hold.
    /// </summary>
    public interface IPropertyTableQuery
    {
        List<string> GetTableFieldVariables(DataReference parent, string property);
    }
}
