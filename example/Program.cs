/*
 * Builds a small model under Document.Current, runs each public job of the library on it, and
 * prints one line per result. Operation jobs are checked by reading the newest entry of
 * OperationLog.Invoked, so each print has to come right after the job whose operation it shows.
 * Creation and query jobs are checked through the objects they add under Region 1 or the
 * references they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.Interception;
using Melmedex.Study.Commands.Core.Adapters;
using Melmedex.Study.Core.Common;
using Melmedex.Study.Core.Common.BoundaryConditions;
using Melmedex.Study.Core.Common.Referencing;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Actions;
using Melmedex.Study.DataAccessObject.Business;
using Melmedex.Study.DataAccessObject.Creation;
using Melmedex.Study.DataAccessObject.Query;
using Melmedex.Study.Proxies.Afd.DataModel.Generation.Ui;
using Melmedex.Study.Proxies.Afd.DataModel.Specializations;
using Melmedex.Study.Proxies.Mapdl.Application.GuiOps;
using Melmedex.Study.Queries.Core.Adapters;

namespace Melmedex.Study.DataAccessObject.Example
{
    /// <summary>
    /// Builds a small model in the host's stand-in and runs each public job of the library once.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Document.Current is one static root, so every object added below stays in it for the
            // rest of the run and later searches see it.
            var model = Document.Current;
            var simulation = model.Add(new Simulation { Identifier = "Simulation 1" });
            var physics = simulation.Add(new PhysicsDefinition { ID = "Structural", Identifier = "Structural" });
            // Bonded 1 lies on entity 1, Frictional 1 on entity 2 and Fixed Support on entities 2
            // and 3, so a search on entity 2 can match the last two but not the first.
            physics.Add(new Contact { Identifier = "Bonded 1", Location = new LocationSet(1) });
            physics.Add(new Contact { Identifier = "Frictional 1", Location = new LocationSet(2) });
            physics.Add(new Boundary { Identifier = "Fixed Support", Location = new LocationSet(2, 3) });
            var region = model.Add(new UserObject { Identifier = "Region 1" });
            // Region 1 holds one field variable, Temperature, for Conductivity;
            // GetTableFieldVariablesQueryAdapter gives an empty sequence for a property with no
            // entry here.
            region.TableFieldVariables["Conductivity"] = new List<string> { "Temperature" };
            var other = model.Add(new UserObject { Identifier = "Region 2" });
            // Chart 1 is a plain UserObject, and only its reference is passed to the diagram jobs.
            var chart = model.Add(new UserObject { Identifier = "Chart 1" }).GetDataReference();
            var regionRef = region.GetDataReference();

            AddVariableToDiagram.Execute(chart, "Shear");
            // The cast throws InvalidCastException if the newest logged operation is of another
            // type.
            var added = (AddVariableToDiagramOperation)OperationLog.Invoked.Last();
            Console.WriteLine($"AddVariableToDiagram: {added.Variable} on {added.ShearMomentDiagramReference.DataIdentifier}");
            RemoveVariablesFromDiagram.Execute(chart, new[] { "Shear", "Moment" });
            var removed = (RemoveVariablesFromDiagramOperation)OperationLog.Invoked.Last();
            Console.WriteLine($"RemoveVariablesFromDiagram: {string.Join(", ", removed.Variables)} from {removed.ShearMomentDiagramReference.DataIdentifier}");
            GenerateAllConductionPaths.Execute(regionRef);
            ShowOperation("GenerateAllConductionPaths");
            GenerateInterfaceConditions.Execute(regionRef);
            ShowOperation("GenerateInterfaceConditions");
            // This overload takes the objects themselves rather than a reference, so both regions
            // go in one call.
            GenerateInterfaceConditions.Execute(new[] { region, other });
            ShowOperation("GenerateInterfaceConditions (several)");
            GenerateRegionInterface.Execute(regionRef);
            ShowOperation("GenerateRegionInterface");
            GenerateRegionInterface2.Execute(regionRef);
            ShowOperation("GenerateRegionInterface2");

            Console.WriteLine($"CreateInterfaceConditions: {InterfaceGeneratorLogic.CreateInterfaceConditions(regionRef).DataIdentifier}");
            InterfaceGeneratorLogic.CreateRegionInterfaceConditions(regionRef, regionRef, other.GetDataReference());
            // Last picks the newest RegionInterface under Region 1 and throws if there is none.
            var regionInterface = region.GetChildObjects<RegionInterface>().Last();
            Console.WriteLine($"CreateRegionInterfaceConditions: {regionInterface.Identifier} between {Names(regionInterface.PhysicsRegions1)} and {Names(regionInterface.PhysicsRegions2)}");
            InterfaceGeneratorLogic.CreateRegionInterfaceGeneratorConditions(regionRef);
            Console.WriteLine($"CreateRegionInterfaceGeneratorConditions: {region.GetChildObjects<RegionInterfaceGenerator>().Last().Identifier}");
            CommonCreation.Instance.Execute(region, "InterfaceGenerator");
            Console.WriteLine($"CommonCreation.Execute: {region.GetChildObjects<InterfaceGenerator>().Last().Identifier}");
            Console.WriteLine($"CommonCreation.ExecuteAndReturn: {CommonCreation.Instance.ExecuteAndReturn(regionRef, "RegionInterface").DataIdentifier}");
            // Widget is not expected to be a creatable type; only UserReadableFailureException is
            // caught, so any other failure ends the run.
            try
            {
                CommonCreation.Instance.Execute(regionRef, "Widget");
            }
            catch (UserReadableFailureException exception)
            {
                Console.WriteLine($"CommonCreation of Widget: {exception.Message}");
            }

            // The query wraps the adapter and is then handed to PropertyTableCreation, which needs
            // it to read the fields.
            var query = new PropertyTableQuery(new GetTableFieldVariablesQueryAdapter());
            Console.WriteLine($"GetTableFieldVariables: {string.Join(", ", query.GetTableFieldVariables(regionRef, "Conductivity"))}");
            // Fields, interpolation and bounds are left null here.
            var table = new PropertyTableCreation(query, new CreatePropertyTableCommandAdapter()).CreatePropertyTable(regionRef, "Conductivity");
            var tableObject = (PropertyTable)table.Object;
            Console.WriteLine($"CreatePropertyTable: {table.DataIdentifier} for {tableObject.Property}, {tableObject.Interpolation}, {tableObject.BeyondBounds}");

            Console.WriteLine($"ContactsQuery: {Names(ContactsQuery.Execute(physics.GetDataReference()))}; of the first simulation: {Names(ContactsQuery.Execute(null, null))}");
            // With the null-conditional access, a contact that is not found prints as an empty
            // text instead of throwing.
            Console.WriteLine($"ContactQuery: {ContactQuery.Execute(physics.GetDataReference(), "Bonded 1")?.DataIdentifier}; by analysis: {ContactQuery.Execute(simulation.GetDataReference(), "Structural", "Frictional 1")?.DataIdentifier}");
            var onEntity = GetObjectsOnEntityQuery.Execute(physics.GetDataReference(), new LocationSet(2), "Structural Conditions");
            Console.WriteLine($"GetObjectsOnEntityQuery: {Names(onEntity)}");
        }

        private static void ShowOperation(string job)
        {
            // Last throws InvalidOperationException when the log is empty.
            var operation = OperationLog.Invoked.Last();
            Console.WriteLine($"{job}: {operation.GetType().Name} on {Names(operation.Selection)}");
        }

        private static string Names(IEnumerable<DataReference> references)
        {
            // An empty sequence gives an empty string.
            return string.Join(", ", references.Select(reference => reference.DataIdentifier));
        }
    }
}
