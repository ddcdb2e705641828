/*
 * Tests TemplateCreation's import task helpers on ProjectTask stubs. CreateImportTask is expected
 * to create an Import task, upstream of a given task when one is passed. It then adds one source
 * per distinct file for the mode, generates the task once, and refreshes and generates the
 * downstream task once each. The ref flag must stay true when something was imported and turn
 * false when nothing was. CreateImportTaskAndAttachCAD must add an Import task to the document
 * with one plain ImportSource.
 */
using System.Linq;
using Melmedex.Study.Core.Common.Import;
using Melmedex.Study.DataAccessObject.Creation;
using Melmedex.Study.Services.Controls.Import;
using Melmedex.Study.Tasks.Logic;
using Xunit;

namespace Melmedex.Study.DataAccessObject.Tests
{
    public class TemplateCreationTests : HostTest
    {
        /// <summary>
        /// The ProjectTask stub gives an Import task exactly one Import child, which holds the
        /// sources. Assert.Single fails if a second one appears.
        /// </summary>
        private static Import Settings(ProjectTask task) => Assert.Single(task.GetChildObjects<Import>());

        [Fact]
        public void CreateImportTaskImportsGeometryUpstreamAndUpdatesWhatFollows()
        {
            var configuration = Model.Add(new ProjectTask("Configuration"));
            var generate = true;

            // In Analysis mode the first file list becomes GeometryImportSource entries in order;
            // the second list, for mesh files, is empty here.
            var task = TemplateCreation.CreateImportTask(ref generate, ImportMode.Analysis, new[] { "a.step", "b.step" },
                new string[0], null, configuration.GetDataReference());

            var import = Assert.IsType<ProjectTask>(task.Object);
            Assert.Equal("Import", import.Type);
            Assert.Equal(new[] { configuration }, import.Downstream);
            Assert.Equal(new[] { "a.step", "b.step" }, Settings(import).GetChildObjects<GeometryImportSource>().Select(source => source.FilePath));
            Assert.True(generate);
            Assert.Equal(1, import.GenerateCount);
            // In the stubs, RefreshCount rises only in RefreshTaskOrTaskGroup and GenerateCount
            // only in GenerateTask, so each helper must have run once for the downstream task.
            Assert.Equal(1, configuration.RefreshCount);
            Assert.Equal(1, configuration.GenerateCount);
        }

        [Fact]
        public void CreateImportTaskImportsMeshFilesInMeshMode()
        {
            var generate = true;

            // In Mesh mode the second list is used, and the geometry file a.step must not be
            // added.
            var import = (ProjectTask)TemplateCreation.CreateImportTask(ref generate, ImportMode.Mesh, new[] { "a.step" }, new[] { "m.cdb" }, null).Object;

            Assert.Equal("m.cdb", Assert.Single(Settings(import).GetChildObjects<MeshImportSource>()).FilePath);
            Assert.Empty(Settings(import).GetChildObjects<GeometryImportSource>());
            Assert.Equal(1, import.GenerateCount);
        }

        [Theory]
        [InlineData(ImportMode.Analysis)]
        [InlineData(ImportMode.Mesh)]
        public void CreateImportTaskSkipsAFileWhoseAttachAddsNoSource(ImportMode mode)
        {
            var generate = true;
            // The add-source stub skips a path already attached as the same source type, so the
            // second a.step adds nothing. The task must move past it and still generate once. Both
            // lists are equal, so either mode meets the duplicate.
            var files = new[] { "a.step", "a.step", "b.step" };

            var import = (ProjectTask)TemplateCreation.CreateImportTask(ref generate, mode, files, files, null).Object;

            // GetChildObjects of the base ImportSource type covers geometry and mesh sources
            // alike.
            Assert.Equal(new[] { "a.step", "b.step" }, Settings(import).GetChildObjects<ImportSource>().Select(source => source.FilePath));
            Assert.Equal(1, import.GenerateCount);
        }

        [Fact]
        public void CreateImportTaskWithNothingToImportGeneratesNothing()
        {
            var generate = true;

            // With both lists empty the task is still returned, but generate turns false and
            // GenerateCount stays 0.
            var import = (ProjectTask)TemplateCreation.CreateImportTask(ref generate, ImportMode.Analysis, new string[0], new string[0], null).Object;

            Assert.False(generate);
            Assert.Equal(0, import.GenerateCount);
        }

        [Fact]
        public void CreateImportTaskAndAttachCADAttachesTheActiveCAD()
        {
            Assert.True(TemplateCreation.CreateImportTaskAndAttachCAD(null));

            var import = Assert.Single(Model.GetChildObjects<ProjectTask>());
            Assert.Equal("Import", import.Type);
            // Assert.IsType checks the exact type, so the attached source must be a plain
            // ImportSource, not a subclass.
            Assert.IsType<ImportSource>(Assert.Single(Settings(import).GetChildObjects<ImportSource>()));
        }
    }
}
