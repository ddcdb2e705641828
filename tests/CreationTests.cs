/*
 * Tests the creation helpers against the stub host. InterfaceGeneratorLogic must add its object
 * under the given region and, where expected, run one operation on it. CommonCreation must create
 * the host object type named by a string, or fail with a readable message. Each test starts from
 * an empty region and an empty OperationLog, so child counts and Ran checks see only what the call
 * under test did.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.Interception;
using Melmedex.Study.Addin.Gui.GuiOp.ExtensibleNonRequired;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Business;
using Melmedex.Study.DataAccessObject.Creation;
using Melmedex.Study.Proxies.Afd.DataModel.Generation.Ui;
using Melmedex.Study.Proxies.Afd.DataModel.Specializations;
using Melmedex.Study.Proxies.Mapdl.Application.GuiOps;
using Xunit;

namespace Melmedex.Study.DataAccessObject.Tests
{
    public class CreationTests : HostTest
    {
        /// <summary>
        /// The region is never added to the document; the helpers only get its reference.
        /// </summary>
        private readonly UserObject _region = new UserObject();

        [Fact]
        public void CreateInterfaceConditionsAddsAGeneratorAndGeneratesIt()
        {
            // Called without a second argument, this must both create the generator and generate
            // it. The returned reference must be the one child's reference and also the whole
            // Selection of the GenerateInteractions run.
            var generator = InterfaceGeneratorLogic.CreateInterfaceConditions(_region.GetDataReference());

            Assert.Equal(Assert.Single(_region.GetChildObjects<InterfaceGenerator>()).GetDataReference(), generator);
            Assert.Equal(new[] { generator }, Ran<GenerateInteractions>().Selection);
        }

        [Fact]
        public void CreateInterfaceConditionsWithoutGenerateRunsNoGeneration()
        {
            // With false as the second argument, the generator must still be added, but no
            // operation may be recorded at all.
            InterfaceGeneratorLogic.CreateInterfaceConditions(_region.GetDataReference(), false);

            Assert.Single(_region.GetChildObjects<InterfaceGenerator>());
            Assert.Empty(OperationLog.Invoked);
        }

        [Fact]
        public void CreateRegionInterfaceConditionsPairsEachSide()
        {
            var side1 = new UserObject().GetDataReference();
            var side2 = new UserObject().GetDataReference();
            // The sides are expected in separate lists, side1 in PhysicsRegions1 and side2 in
            // PhysicsRegions2, so swapping the arguments would fail the asserts.
            InterfaceGeneratorLogic.CreateRegionInterfaceConditions(_region.GetDataReference(), side1, side2);

            var regionInterface = Assert.Single(_region.GetChildObjects<RegionInterface>());
            Assert.Equal(new[] { side1 }, regionInterface.PhysicsRegions1);
            Assert.Equal(new[] { side2 }, regionInterface.PhysicsRegions2);
        }

        [Fact]
        public void CreateRegionInterfaceGeneratorConditionsAddsAGenerator()
        {
            InterfaceGeneratorLogic.CreateRegionInterfaceGeneratorConditions(_region.GetDataReference());

            Assert.Single(_region.GetChildObjects<RegionInterfaceGenerator>());
            // Ran is called only for its checks, exactly one operation that is a
            // DynamicCommandCreateEntityOperation; its result is not used.
            Ran<DynamicCommandCreateEntityOperation>();
        }

        [Fact]
        public void CommonCreationCreatesTheTypeUnderTheContext()
        {
            // Execute takes the object itself and ExecuteAndReturn takes a reference; only the
            // second call's result is compared with the created child.
            CommonCreation.Instance.Execute(_region, "InterfaceGenerator");
            var created = CommonCreation.Instance.ExecuteAndReturn(_region.GetDataReference(), "RegionInterface");

            Assert.Single(_region.GetChildObjects<InterfaceGenerator>());
            Assert.Equal(Assert.Single(_region.GetChildObjects<RegionInterface>()).GetDataReference(), created);
        }

        [Fact]
        public void CommonCreationFailsForWhatTheHostCannotCreate()
        {
            var context = _region.GetDataReference();

            // No host type is named Widget, so the call is expected to throw, with a message built
            // from the name.
            var unknown = Assert.Throws<UserReadableFailureException>(() => CommonCreation.Instance.Execute(context, "Widget"));
            Assert.Equal("Widget could not be created. Define Widget again.", unknown.Message);
            // A known type name with 1 as the third argument must also fail, with the same message
            // form as an unknown name.
            var pastEntries = Assert.Throws<UserReadableFailureException>(() => CommonCreation.Instance.Execute(context, "RegionInterface", 1));
            Assert.Equal("RegionInterface could not be created. Define RegionInterface again.", pastEntries.Message);
            Assert.Throws<UserReadableFailureException>(() => CommonCreation.Instance.ExecuteAndReturn(context, "Widget"));
            // None of the failing calls may leave a UserObject child under the region.
            Assert.Empty(_region.GetChildObjects<UserObject>());
        }
    }
}
