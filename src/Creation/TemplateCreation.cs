/*
 * Creates an Import task, either upstream of an existing task or on its own, and configures it
 * through GUI operations found in the required category context menu of the web UI view. Both
 * callers of CreateAndReturnImport bind the first task setting of the new task to an Import object
 * before invoking any operation on it. CreateImportTaskAndAttachCAD attaches the active CAD
 * source. CreateImportTask attaches one geometry or mesh import source per file, depending on the
 * import mode, and writes each new source's FilePath. It can then generate the task and refresh
 * each downstream task or task group.
 */
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Study.Core.Common.Import;
using Melmedex.Study.Core.DynamicCommands;
using Melmedex.Study.Core.ExtensionMethods;
using Melmedex.Study.Core.Objects;
using Melmedex.Study.DataAccessObject.Addin.GuiOperations;
using Melmedex.Study.DataAccessObject.Addin.GuiOperations.Tasks;
using Melmedex.Study.Queries.Tasks;
using Melmedex.Study.Services.Controls.Import;
using Melmedex.Study.Tasks.Logic.Commands;
using Melmedex.Study.Tasks.Logic.Queries;
using Melmedex.UI;

namespace Melmedex.Study.DataAccessObject.Creation
{
    public static class TemplateCreation
    {
        /// <summary>
        /// Both branches pass runInAsyncMode: false and forward the same progress monitor.
        /// </summary>
        internal static DataReference CreateAndReturnImport(
            DataReference existingTask,
            IProgressMonitor progressMonitor)
        {
            if (existingTask != null)
            {
                return CreateUpstreamTask.ExecuteAndReturn(existingTask, "Import",
                    runInAsyncMode: false, progressMonitor: progressMonitor);
            }
            else
            {
                return CreateTask.ExecuteAndReturn("Import",
                    runInAsyncMode: false, progressMonitor: progressMonitor);
            }
        }


        /// <summary>
        /// Returns false when no task is created, or when no operation named
        /// "AddActiveCADAttachSourceOperation" is found. It returns true otherwise, including when
        /// the settings do not bind to Import and so nothing is attached.
        /// </summary>
        internal static bool CreateImportTaskAndAttachCAD(IProgressMonitor progressMonitor)
        {
            var task = CreateAndReturnImport(null, progressMonitor);

            if (task == null)
                return false;

            Import obj = null;
            var tasksettings = TasksGuiQuery.GetTaskSettings(task).ToList();

            // Only the first task setting is tried, and obj stays null if there are no settings or
            // binding fails.
            if (tasksettings.Any())
            {
                tasksettings.First().TryBind(out obj);
            }

            if (obj != null)
            {
                var menuManager = UIManager.Instance.ContextMenuManager;
                var activeView = UIManager.Instance.GetActiveWorkspace().GetView("WebUIView");
                var contextMenu = ExtensibleDynamicCommandCategoryUtilities.FindContextMenuNameForCategory(ExtensibleDynamicCommandCategory.Required);
                var applicableGuiEntities = menuManager.GetApplicableGuiEntities(task, activeView, contextMenu, null);
                var attachSource = applicableGuiEntities.FirstOrDefault(item => item.MetaData.Name.Equals("AddActiveCADAttachSourceOperation"));

                if (attachSource == null)
                    return false;

                GuiOperationsWrapper.MetaDataInvokeOpWithSelection(obj, attachSource.MetaData, null);
            }
            return true;
        }

        /// <summary>
        /// generateImported is passed by ref because it is forced to false when the chosen mode
        /// leaves nothing to attach, and the caller sees that change. The method returns null only
        /// when task creation fails; otherwise it returns the task, even if no source was attached.
        /// </summary>
        internal static DataReference CreateImportTask(ref bool generateImported,
            ImportMode mode, IEnumerable<string> geomFiles, IEnumerable<string> meshFiles,
            IProgressMonitor progressMonitor, DataReference existingTask = null)
        {
            var task = CreateAndReturnImport(existingTask, progressMonitor);

            if (task == null)
                return null;

            Import obj = null;
            var tasksettings = TasksGuiQuery.GetTaskSettings(task).ToList();

            if (tasksettings.Any())
            {
                tasksettings.First().TryBind(out obj);
            }

            if (obj != null)
            {
                var menuManager = UIManager.Instance.ContextMenuManager;
                var activeView = UIManager.Instance.GetActiveWorkspace().GetView("WebUIView");
                var contextMenu = ExtensibleDynamicCommandCategoryUtilities.FindContextMenuNameForCategory(ExtensibleDynamicCommandCategory.Required);
                var applicableGuiEntities = menuManager.GetApplicableGuiEntities(task, activeView, contextMenu, null).ToList();
                var geomFilesToImport = geomFiles.ToList();
                var meshFilesToImport = meshFiles.ToList();

                ImportSource imported = null;

                var attachSource = applicableGuiEntities.FirstOrDefault(
                    item => item.MetaData.Name.Equals("AddGeometryImportSourceOperation"));

                // The mesh operation is matched by the substring "MeshImport", unlike the exact
                // name used for geometry, and the first match wins.
                var meshAttachSource = applicableGuiEntities.FirstOrDefault(
                    item => item.MetaData.Name.Contains("MeshImport"));

                // Set when the mode has nothing to attach. In Mesh mode it is also set when files
                // exist but no mesh operation was found. Later it turns off generation and
                // attaches a single geometry source with no file argument.
                bool noFilesForImport = false;
                if (mode == ImportMode.Analysis)
                {
                    if (geomFilesToImport.Any())
                    {
                        if (attachSource != null)
                        {
                            foreach (var file in geomFilesToImport)
                            {

                                // Snapshot taken before the attach, so the new source is the first
                                // child missing from it. For example, sources [A] before and [A,
                                // B] after yield B.
                                var existingList = obj.GetChildObjects<GeometryImportSource>().ToList();

                                var guiOperationArguments = new GuiOperationArgs();

                                guiOperationArguments["FilePath"] = file;

                                GuiOperationsWrapper.MetaDataInvokeOpWithSelection(obj, attachSource.MetaData, guiOperationArguments);

                                var tempList = obj.GetChildObjects<GeometryImportSource>().ToList();
                                
                                if (tempList.Any())
                                    imported = tempList.FirstOrDefault(userObject => !existingList.Contains(userObject));

                                // A file whose attach added no source leaves imported null and is skipped.
                                if (imported != null)
                                    Melmedex.Core.Commands.Standard.SetEntityPropertyCommand.InvokeAndWait(imported.GetDataReference(), "FilePath", file);
                            }
                        }
                    }
                    else
                        noFilesForImport = true;
                }
                else if (mode == ImportMode.Mesh)
                {
                    // With files, each file gets its own mesh source. With no files, one mesh
                    // source is added without a path, but only if the mesh operation exists.
                    if(meshFilesToImport.Any())
                    { 
                   
                        if (meshAttachSource != null)
                        {
                            foreach (var file in meshFilesToImport)
                            {

                                var existingList = obj.GetChildObjects<MeshImportSource>().ToList();

                                var guiOperationArguments = new GuiOperationArgs();

                                guiOperationArguments["FilePath"] = file;

                                GuiOperationsWrapper.MetaDataInvokeOpWithSelection(obj, meshAttachSource.MetaData, guiOperationArguments);

                                var tempList = obj.GetChildObjects<MeshImportSource>().ToList();

                                if (tempList.Any())
                                    imported = tempList.FirstOrDefault(userObject => !existingList.Contains(userObject));

                                if (imported != null)
                                    Melmedex.Core.Commands.Standard.SetEntityPropertyCommand.InvokeAndWait(imported.GetDataReference(), "FilePath", file);
                            }
                        }
                        else
                            noFilesForImport = true;
                    }
                    else if( meshAttachSource != null)
                    {
                        GuiOperationsWrapper.MetaDataInvokeOpWithSelection(obj, meshAttachSource.MetaData);

                    }
                    
                }
                
                // This geometry fallback runs in either mode, but only when the geometry operation
                // exists.
                if (noFilesForImport)
                {
                    generateImported = false;
                    if (attachSource != null)
                        GuiOperationsWrapper.MetaDataInvokeOpWithSelection(obj, attachSource.MetaData);
                }


                // Generates the task first, then refreshes each downstream task or task group in
                // turn. Those whose type is "Configuration" are also generated after their
                // refresh.
                if (generateImported)
                {
                    var context = CurrentContext.AsCommandContext;
                    TaskProjectSchematicCommandHelperLogic.GenerateTask(context, progressMonitor, task);

                    var tasksToUpdate = TaskGraphManagementQueryLogic.GetAllDownstreamTasksOrTaskGroups(task);

                    foreach (var downstreamTask in tasksToUpdate)
                    {
                        TasksOrTaskGroupsCommandHelperLogic.RefreshTaskOrTaskGroup(context, downstreamTask, progressMonitor);

                        var taskOrTaskGroupType = TasksOrTaskGroupsGuiQuery.GetTaskOrTaskGroupType(downstreamTask);
                        if (taskOrTaskGroupType == "Configuration")
                        {
                            GenerateTask.Execute(downstreamTask, false, false, null, true);
                        }
                    }

                }
            }
            return task;
        }
     

    }
}
