/*
 * Looks up a single contact by its data identifier, under either a given physics solution
 * reference or a physics definition found in a simulation. Both overloads fetch all contacts
 * through GetAllContactsQuery and compare the identifier's string form ordinally, which is
 * case-sensitive. A null context or a null contact list gives null rather than an exception.
 */
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common;
using Melmedex.Study.Core.ExtensionMethods;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Core.Util;
using Melmedex.Study.Proxies.Mapdl.Application.Queries;

namespace Melmedex.Study.DataAccessObject.Query
{
    public class ContactQuery
    {
        public static DataReference Execute(DataReference physicsSolutionContext, string contactDataIdentifier)
        {
            if (physicsSolutionContext == null)
                return null;

            var contacts = GetAllContactsQuery.InvokeAndWait(physicsSolutionContext);
            
            if (contacts == null)
                return null;

            // SingleOrDefault returns null when nothing matches, and throws if two contacts share
            // the identifier.
            return contacts.Where(c => string.CompareOrdinal(c.DataIdentifier.ToString(), contactDataIdentifier) == 0).SingleOrDefault();
        }

        public static DataReference Execute(DataReference simulationContext, string analysisDataIdentifier, string contactDataIdentifier)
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

            // Both branches search the shared objects, as ContactsQuery does.
            if (!string.IsNullOrEmpty(analysisDataIdentifier))
                selectedPhysicsDefinition = simulation.GetChildObjects<PhysicsDefinition>(GetObjectsFlags.Recurse | GetObjectsFlags.Search
                   | GetObjectsFlags.SharedObjects).Where(physicsDefinition => string.CompareOrdinal(physicsDefinition.ID, analysisDataIdentifier) == 0).FirstOrDefault();
            else
                selectedPhysicsDefinition = simulation.GetChildObjects<PhysicsDefinition>(GetObjectsFlags.Recurse | GetObjectsFlags.Search
                    | GetObjectsFlags.SharedObjects).FirstOrDefault();

            // Null here covers an analysis identifier that matches no definition, or a chosen
            // definition that has no data reference. A null or empty identifier selects the first
            // definition found.
            if (selectedPhysicsDefinition == null || selectedPhysicsDefinition.GetDataReference() == null)
                return null;

            var contacts = GetAllContactsQuery.InvokeAndWait(selectedPhysicsDefinition.GetDataReference());


            if (contacts == null)
                return null;

            // Same ordinal, single-match rule as the first overload.
            return contacts.Where(c => string.CompareOrdinal(c.DataIdentifier.ToString(), contactDataIdentifier) == 0).SingleOrDefault();
        }
    }
}
