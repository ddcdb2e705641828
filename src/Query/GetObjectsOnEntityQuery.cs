/*
 * Finds objects of a given type on a location set within a physics definition, first mapping two
 * display category names to type names. The lookup passes evenIfOccluded: true, and a null query
 * result becomes an empty sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common.BoundaryConditions;
using Melmedex.Study.Core.Common.InterfaceConditions;
using Melmedex.Study.Core.Common.Referencing;
using Melmedex.Study.Queries.Core;

namespace Melmedex.Study.DataAccessObject.Query
{
    public class GetObjectsOnEntityQuery
    {
        public static IEnumerable<DataReference> Execute(DataReference physicsDefinitionDataReference,
            LocationSet SelectedLocationSet, string objectType, string searchOption = "Any")
        {
            var objectRefs = GetObjectsOnQuery.InvokeAndWait(physicsDefinitionDataReference, SelectedLocationSet, GetUpdatedObjectType(objectType), searchOption, evenIfOccluded: true);
            if (objectRefs == null)
                return Enumerable.Empty<DataReference>();
            return objectRefs;
        }

        /// <summary>
        /// "Structural Conditions" becomes the Boundary type name and "Interface Conditions"
        /// becomes the InterfaceCondition type name. Any other string, including null, passes
        /// through unchanged, and the match is exact and case-sensitive.
        /// </summary>
        private static string GetUpdatedObjectType(string objectType)
        {
            if (objectType == "Structural Conditions")
                return typeof(Boundary).Name;
            else if (objectType == "Interface Conditions")
                return typeof(InterfaceCondition).Name;
            else
                return objectType;
        }
    }
}
