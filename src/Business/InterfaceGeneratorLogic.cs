using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Study.DataAccessObject.Actions;
using Melmedex.Study.DataAccessObject.Creation;
using Melmedex.Study.Proxies.Afd.DataModel.Generation.Ui;
using Melmedex.Study.Proxies.Afd.DataModel.Specializations;
using System.Collections.Generic;

namespace Melmedex.Study.DataAccessObject.Business
{
    public static class InterfaceGeneratorLogic
    {
        /// <summary>
        /// Create an interface condition listing physics regions.
        /// </summary>
        /// <param name="physicsRegionRef">Physics Region reference list.</param>
        /// <param name="generate">Generate interfaces or not.</param>
        /// <returns>Reference to the created condition.</returns>
        public static DataReference CreateInterfaceConditions(DataReference physicsRegionRef, bool generate = true)
        {
            // Creation is keyed by the type name string, so the condition is added under the given
            // physics region reference, not under a separate parent.
            var interfaceGeneratorRef = CommonCreation.Instance.ExecuteAndReturn(physicsRegionRef, "InterfaceGenerator");
            // Generation runs as a separate operation on the new generator; pass false to get an
            // empty generator and trigger generation later.
            if (generate) { GenerateInterfaceConditions.Execute(interfaceGeneratorRef); }
            return interfaceGeneratorRef;
        }

        /// <summary>
        /// Create an interface condition representing interfaces between two conductors.
        /// </summary>
        /// <param name="parentRegion">Spatial region to which the interface is added.</param>
        /// <param name="physicsRegionRefSide1">Physics Region associated with side 1.</param>
        /// <param name="physicsRegionRefSide2">Physics Region associated with side 2.</param>
        public static void CreateRegionInterfaceConditions(DataReference parentRegion, DataReference physicsRegionRefSide1, DataReference physicsRegionRefSide2)
        {
            // The type name comes from the proxy class, so renaming RegionInterface changes the
            // creation key.
            var interfaceRef = CommonCreation.Instance.ExecuteAndReturn(parentRegion, typeof(RegionInterface).Name);
            // When creation yields null, neither side is set and the method returns without
            // signalling failure.
            if (interfaceRef != null)
            {
                // Each side is stored as a one-element list; side 1 must stay paired with
                // PhysicsRegions1 and side 2 with PhysicsRegions2, or the interface is reversed.
                SetEntityPropertyCommand.InvokeAndWait(interfaceRef, nameof(RegionInterface.PhysicsRegions1), new List<DataReference>() { physicsRegionRefSide1 });
                SetEntityPropertyCommand.InvokeAndWait(interfaceRef, nameof(RegionInterface.PhysicsRegions2), new List<DataReference>() { physicsRegionRefSide2 });
            }
        }

        /// <summary>
        /// Only creates the generator under the region; unlike CreateInterfaceConditions it returns
        /// no reference and starts no generation.
        /// </summary>
        public static void CreateRegionInterfaceGeneratorConditions(DataReference parentRegion)
        {
            CommonCreation.Instance.Execute(parentRegion, typeof(RegionInterfaceGenerator).Name);
        }
    }
}
