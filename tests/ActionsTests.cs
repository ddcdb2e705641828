/*
 * Checks that each action runs exactly one host operation and hands its inputs to it. Each test
 * calls an action with a chart reference or some objects, then reads the operation recorded in
 * OperationLog, directly or through Ran, and compares its properties or Selection. HostTest clears
 * that log before every test, so a single recorded entry means the action ran one operation and no
 * more.
 */
using System;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.Interception;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Actions;
using Melmedex.Study.Proxies.Aem.Application.GuiOps;
using Melmedex.Study.Proxies.Afd.Application.GuiOps;
using Melmedex.Study.Proxies.Fluent.Application.GuiOps;
using Melmedex.Study.Proxies.Mapdl.Application.GuiOps;
using Xunit;

namespace Melmedex.Study.DataAccessObject.Tests
{
    public class ActionsTests : HostTest
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets a fresh reference
        /// that serves as both the diagram and the selected item.
        /// </summary>
        private readonly DataReference _chart = new UserObject().GetDataReference();

        [Fact]
        public void AddVariableToDiagramRunsItsOperationWithChartAndVariable()
        {
            AddVariableToDiagram.Execute(_chart, "Shear");

            // The UIManager stub sets operation properties by matching argument keys to property
            // names and skips keys with no matching property. A misspelled key therefore leaves a
            // property unset instead of failing at invocation.
            var operation = Ran<AddVariableToDiagramOperation>();
            Assert.Equal(_chart, operation.ShearMomentDiagramReference);
            Assert.Equal("Shear", operation.Variable);
        }

        [Fact]
        public void RemoveVariablesFromDiagramRunsItsOperationWithChartAndVariables()
        {
            var variables = new[] { "Shear", "Moment" };
            RemoveVariablesFromDiagram.Execute(_chart, variables);

            var operation = Ran<RemoveVariablesFromDiagramOperation>();
            Assert.Equal(_chart, operation.ShearMomentDiagramReference);
            Assert.Equal(variables, operation.Variables);
        }

        /// <summary>
        /// Each row pairs a single-reference action with the operation type it must run and becomes
        /// one run of the theory below.
        /// </summary>
        public static readonly TheoryData<Action<DataReference>, Type> SelectionActions = new TheoryData<Action<DataReference>, Type>
        {
            { GenerateAllConductionPaths.Execute, typeof(GenerateConductionPaths) },
            { GenerateInterfaceConditions.Execute, typeof(GenerateInteractions) },
            { GenerateRegionInterface.Execute, typeof(GenerateInterfaces) },
            { GenerateRegionInterface2.Execute, typeof(GenerateInterfaces2) }
        };

        [Theory]
        [MemberData(nameof(SelectionActions))]
        public void ActionRunsItsOperationOnTheSelection(Action<DataReference> execute, Type operationType)
        {
            execute(_chart);

            // In the UIManager stub, InvokeOperation fills Selection only from the ApplicableItems
            // of StudyGuiEventArgs, so the chart is expected to arrive that way.
            var operation = Assert.Single(OperationLog.Invoked);
            Assert.IsType(operationType, operation);
            Assert.Equal(new[] { _chart }, operation.Selection);
        }

        [Fact]
        public void GenerateInterfaceConditionsRunsOnceOverAllObjects()
        {
            var objects = new[] { new UserObject(), new UserObject() };
            GenerateInterfaceConditions.Execute(objects);

            // Two objects must give one operation whose Selection lists both references in the
            // given order. Ran would fail if each object had started an operation of its own.
            Assert.Equal(objects.Select(obj => obj.GetDataReference()), Ran<GenerateInteractions>().Selection);
        }
    }
}
