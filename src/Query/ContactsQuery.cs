/*
 * Returns all contacts for a physics solution reference, or for a physics definition selected from
 * a simulation, through GetAllContactsQuery. The first overload returns an empty sequence for a
 * null context or a null query result. The second returns null when the simulation or physics
 * definition cannot be resolved, and an empty sequence only when the contact query returns null,
 * so its callers must handle both outcomes.
 */
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common;
using Melmedex.Study.Core.ExtensionMethods;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Core.Util;
using Melmedex.Study.Proxies.Mapdl.Application.Queries;

namespace Melmedex.Study.DataAccessObject.Query
{
    public class ContactsQuery
    {
        public static IEnumerable<DataReference> Execute(DataReference physicsSolutionContext)
        {
            if (physicsSolutionContext == null)
                return Enumerable.Empty<DataReference>();
            
            var contacts = GetAllContactsQuery.InvokeAndWait(physicsSolutionContext);

            if (contacts == null)
                return Enumerable.Empty<DataReference>();

            return contacts;
        }

        public static IEnumerable<DataReference> Execute(DataReference simulationContext, string analysisDataIdentifier)
        {
            Simulation simulation = null;
            PhysicsDefinition selectedPhysicsDefinition;
            // Without a simulation reference, falls back to the simulation reference returned by
            // the helper.
            var simRef = simulationContext ?? Helper.GetSimRefByFirstOrDef();
           
            if (simRef == null)
                return null;

            if (!simRef.TryBind(out simulation))
                return null;

            // Matches the definition ID ordinally, or takes the first definition when the
            // identifier is null or empty. The search recurses and includes shared objects.
            if (!string.IsNullOrEmpty(analysisDataIdentifier))
                selectedPhysicsDefinition = simulation.GetChildObjects<PhysicsDefinition>(GetObjectsFlags.Recurse | GetObjectsFlags.Search
                   | GetObjectsFlags.SharedObjects).Where(physicsDefinition => string.CompareOrdinal(physicsDefinition.ID, analysisDataIdentifier) == 0).FirstOrDefault();
            else
                selectedPhysicsDefinition = simulation.GetChildObjects<PhysicsDefinition>(GetObjectsFlags.Recurse | GetObjectsFlags.Search
                    | GetObjectsFlags.SharedObjects).FirstOrDefault();

            if (selectedPhysicsDefinition == null || selectedPhysicsDefinition.GetDataReference() == null)
                return null;
            
            var contacts = GetAllContactsQuery.InvokeAndWait(selectedPhysicsDefinition.GetDataReference());

            
            if (contacts == null)
                return Enumerable.Empty<DataReference>();

            return contacts;
        }
    }
}
