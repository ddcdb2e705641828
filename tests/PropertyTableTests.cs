/*
 * Tests the property table query and creation through their adapters. The query reads a material's
 * TableFieldVariables for one property. PropertyTableCreation takes that query and a command
 * adapter and adds a PropertyTable under the material. When only the property is given, the table
 * is expected to take the query's fields with Linear interpolation and Fixed beyond bounds; values
 * passed in replace these defaults.
 */
using System.Collections.Generic;
using Melmedex.Core.Expressions;
using Melmedex.Study.Commands.Core.Adapters;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Creation;
using Melmedex.Study.DataAccessObject.Query;
using Melmedex.Study.Queries.Core.Adapters;
using Xunit;

namespace Melmedex.Study.DataAccessObject.Tests
{
    public class PropertyTableTests : HostTest
    {
        private readonly UserObject _material = new UserObject();
        /// <summary>
        /// The same query instance answers the query test and is handed to PropertyTableCreation,
        /// so creation reads its default fields through this adapter.
        /// </summary>
        private readonly PropertyTableQuery _query = new PropertyTableQuery(new GetTableFieldVariablesQueryAdapter());

        public PropertyTableTests()
        {
            // Two properties with different lists make a lookup of the wrong property fail.
            // Conductivity's order, Temperature then Pressure, must also be kept.
            _material.TableFieldVariables["Conductivity"] = new List<string> { "Temperature", "Pressure" };
            _material.TableFieldVariables["Density"] = new List<string> { "Time" };
        }

        [Fact]
        public void GetTableFieldVariablesGivesThoseOfTheProperty()
        {
            Assert.Equal(new[] { "Temperature", "Pressure" }, _query.GetTableFieldVariables(_material.GetDataReference(), "Conductivity"));
        }

        [Fact]
        public void CreatePropertyTableDefaultsToTheFieldVariablesLinearAndFixed()
        {
            // No fields are passed here, so the expected Temperature and Pressure can only come
            // from the query's answer for Conductivity.
            var created = new PropertyTableCreation(_query, new CreatePropertyTableCommandAdapter())
                .CreatePropertyTable(_material.GetDataReference(), "Conductivity");

            var table = Assert.Single(_material.GetChildObjects<PropertyTable>());
            Assert.Equal(table.GetDataReference(), created);
            Assert.Equal("Conductivity", table.Property);
            Assert.Equal(new[] { "Temperature", "Pressure" }, table.Fields);
            Assert.Equal(TableInterpolationEnum.Linear, table.Interpolation);
            Assert.Equal(TableInterpolationBeyondBoundsEnum.Fixed, table.BeyondBounds);
        }

        [Fact]
        public void CreatePropertyTableKeepsTheGivenValues()
        {
            // Time is a field of Density, not of Conductivity, so a table holding only Time shows
            // the given list replaced the query's answer.
            new PropertyTableCreation(_query, new CreatePropertyTableCommandAdapter()).CreatePropertyTable(_material.GetDataReference(),
                "Conductivity", new List<string> { "Time" }, TableInterpolationEnum.Step, TableInterpolationBeyondBoundsEnum.Extrapolate);

            var table = Assert.Single(_material.GetChildObjects<PropertyTable>());
            Assert.Equal(new[] { "Time" }, table.Fields);
            Assert.Equal(TableInterpolationEnum.Step, table.Interpolation);
            Assert.Equal(TableInterpolationBeyondBoundsEnum.Extrapolate, table.BeyondBounds);
        }
    }
}
