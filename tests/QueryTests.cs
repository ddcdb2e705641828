/*
 * Tests the contact and location queries on a document built in the constructor. The first
 * simulation holds a Structural physics definition with Contact 1. The second simulation holds
 * Thermal with Contact 2 and Electric with Contact 3. The queries take a physics definition, or a
 * simulation plus a definition ID, or nulls. The expected results show how each query falls back
 * to a first simulation or definition, and when it gives empty or null.
 */
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common;
using Melmedex.Study.Core.Common.BoundaryConditions;
using Melmedex.Study.Core.Common.InterfaceConditions;
using Melmedex.Study.Core.Common.Referencing;
using Melmedex.Study.DataAccessObject.Query;
using Xunit;

namespace Melmedex.Study.DataAccessObject.Tests
{
    /// <summary>
    /// Two simulations: the first with one physics definition, the second with two.
    /// </summary>
    public class QueryTests : HostTest
    {
        private readonly DataReference _second;
        /// <summary>
        /// Kept as the object, not a reference, because the last test adds boundaries and
        /// conditions to it.
        /// </summary>
        private readonly PhysicsDefinition _structural;
        private readonly DataReference _thermal;
        private readonly DataReference _contact1, _contact2, _contact3;

        public QueryTests()
        {
            // Add returns the added object, which lets the calls chain. The order of creation
            // decides which simulation and definition count as first.
            _structural = Model.Add(new Simulation()).Add(new PhysicsDefinition { ID = "Structural" });
            _contact1 = _structural.Add(new Contact { Identifier = "Contact 1" }).GetDataReference();
            var second = Model.Add(new Simulation());
            _second = second.GetDataReference();
            var thermal = second.Add(new PhysicsDefinition { ID = "Thermal" });
            _thermal = thermal.GetDataReference();
            _contact2 = thermal.Add(new Contact { Identifier = "Contact 2" }).GetDataReference();
            // Electric is added after Thermal, so Thermal is the second simulation's first
            // definition, which the null-ID case relies on.
            _contact3 = second.Add(new PhysicsDefinition { ID = "Electric" }).Add(new Contact { Identifier = "Contact 3" }).GetDataReference();
        }

        [Fact]
        public void ContactsQueryGivesTheContactsOfThePhysicsDefinition()
        {
            // A definition can be named by its reference, or by its simulation plus its ID.
            Assert.Equal(new[] { _contact2 }, ContactsQuery.Execute(_thermal));
            Assert.Equal(new[] { _contact3 }, ContactsQuery.Execute(_second, "Electric"));
        }

        [Fact]
        public void ContactsQueryFallsBackOrComesBackEmpty()
        {
            // A single null must give an empty result. Two nulls instead fall back to the first
            // simulation's first definition, giving Contact 1.
            Assert.Empty(ContactsQuery.Execute(null));
            Assert.Equal(new[] { _contact2 }, ContactsQuery.Execute(_second, null));
            Assert.Equal(new[] { _contact1 }, ContactsQuery.Execute(null, null));
            // An unknown ID gives null, not an empty sequence, so callers must handle both
            // outcomes.
            Assert.Null(ContactsQuery.Execute(_second, "Acoustic"));
        }

        [Fact]
        public void ContactQueryGivesTheMatchingContact()
        {
            Assert.Equal(_contact2, ContactQuery.Execute(_thermal, "Contact 2"));
            Assert.Equal(_contact3, ContactQuery.Execute(_second, "Electric", "Contact 3"));
        }

        [Fact]
        public void ContactQueryFallsBackOrGivesNull()
        {
            // Contact 3 lies in Electric, so searching Thermal for it finds nothing: the search
            // stays inside the given definition.
            Assert.Null(ContactQuery.Execute(_thermal, "Contact 3"));
            Assert.Equal(_contact1, ContactQuery.Execute(null, null, "Contact 1"));
            Assert.Null(ContactQuery.Execute(_second, "Acoustic", "Contact 3"));
            // The same holds with a simulation and ID: Contact 2 is not in Electric.
            Assert.Null(ContactQuery.Execute(_second, "Electric", "Contact 2"));
        }

        [Fact]
        public void GetObjectsOnEntityQueryGivesTheObjectsOfTheTypeOnTheLocations()
        {
            var physics = _structural.GetDataReference();
            // Locations here are boundary {1,2}, a second boundary {5}, interface condition {2}
            // and, after the reassignment below, contact {3}; the query asks for {2,3}.
            var boundary = _structural.Add(new Boundary { Location = new LocationSet(1, 2) }).GetDataReference();
            _structural.Add(new Boundary { Location = new LocationSet(5) });
            var interfaceCondition = _structural.Add(new InterfaceCondition { Location = new LocationSet(2) }).GetDataReference();
            _contact1.Object.Location = new LocationSet(3);
            var locations = new LocationSet(2, 3);

            // A partial overlap is enough to match. Boundary {1,2} matches {2,3} through location
            // 2, while {5} shares nothing, and the interface condition at {2} is left out because
            // the category name selects the object type.
            Assert.Equal(new[] { boundary }, GetObjectsOnEntityQuery.Execute(physics, locations, "Structural Conditions"));
            Assert.Equal(new[] { interfaceCondition }, GetObjectsOnEntityQuery.Execute(physics, locations, "Interface Conditions"));
            Assert.Equal(new[] { _contact1 }, GetObjectsOnEntityQuery.Execute(physics, locations, "Contact"));
        }
    }
}
