/*
 * Declares one call that creates a property table for a named property under a parent object;
 * fields, interpolation and the beyond-bounds choice are optional and may be left null.
 */
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.Expressions;

namespace Melmedex.Study.DataAccessObject.Contracts
{
    /// <summary>
    /// Creates a property table under an object.
    /// </summary>
    public interface IPropertyTableCreation
    {
        DataReference CreatePropertyTable(DataReference parent,
            string property,
            List<string> fields = null,
            TableInterpolationEnum? interpolation = null,
            TableInterpolationBeyondBoundsEnum? bounds = null);
    }
}
