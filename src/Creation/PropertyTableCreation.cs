/*
 * Creates a property table under a parent for a named property by passing all options to the
 * command adapter, with defaults filled in for any option that is omitted. When no field list is
 * given, the field variables come from the injected property table query for the same parent and
 * property.
 */
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.Expressions;
using Melmedex.Study.Commands.Core.Adapters;
using Melmedex.Study.DataAccessObject.Contracts;

namespace Melmedex.Study.DataAccessObject.Creation
{
    public class PropertyTableCreation : IPropertyTableCreation
    {
        private readonly IPropertyTableQuery _propertyTableQuery;
        private readonly CreatePropertyTableCommandAdapter _createPropertyTableCommandAdapter;

        public PropertyTableCreation(
            IPropertyTableQuery propertyTableQuery,
            CreatePropertyTableCommandAdapter createPropertyTableCommandAdapter)
        {
            _propertyTableQuery = propertyTableQuery;
            _createPropertyTableCommandAdapter = createPropertyTableCommandAdapter;
        }

        /// <summary>
        /// Defaults are the queried fields, Linear interpolation and Fixed beyond-bounds behaviour.
        /// Only null triggers the field query, so an empty list passed in is forwarded unchanged.
        /// </summary>
        public DataReference CreatePropertyTable(DataReference parent,
            string property,
            List<string> fields = null,
            TableInterpolationEnum? interpolation = null,
            TableInterpolationBeyondBoundsEnum? bounds = null)
        {
            if (fields == null)
                fields = _propertyTableQuery.GetTableFieldVariables(parent, property);

            if (!interpolation.HasValue)
                interpolation = TableInterpolationEnum.Linear;

            if (!bounds.HasValue)
                bounds = TableInterpolationBeyondBoundsEnum.Fixed;

            return _createPropertyTableCommandAdapter.CreatePropertyTable(
                parent, property, fields, interpolation.Value, bounds.Value);
        }
    }
}
