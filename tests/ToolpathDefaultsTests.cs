/*
 * Drives the Toolpath Defaults view model over a model whose default library is Default.txt in a
 * fresh folder under the temp path, which is deleted recursively after each test. Mill2D and
 * Mill2DModel reach the first toolpath group of the first machine group from the view-model side
 * and the model side. That lets tests check both sides agree after operations are added or
 * deleted. Each library line holds a machine, a toolpath group and an operation, separated by
 * tabs.
 */
using System;
using System.IO;
using System.Linq;
using CncHost;
using MCCore.ViewModels;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Toolpath Defaults manager over the host stand-in's model, its default library in a
    /// folder of its own.
    /// </summary>
    public unsafe class ToolpathDefaultsTests : IDisposable
    {
        /// <summary>
        /// The GUID, in N format as 32 hex digits with no hyphens, gives each test instance a
        /// library folder of its own.
        /// </summary>
        readonly string m_Folder = Path.Combine(Path.GetTempPath(), "ToolpathDefaultsTests-" + Guid.NewGuid().ToString("N"));
        readonly ToolpathDefaultsManagerModel m_Model;
        readonly ToolpathDefaultsManagerViewModel m_ViewModel;

        public ToolpathDefaultsTests()
        {
            m_Model = ToolpathDefaultsManagerModel.Create(Path.Combine(m_Folder, "Default.txt"));
            m_ViewModel = new ToolpathDefaultsManagerViewModel(m_Model.As<IToolpathDefaultsManager>());
        }

        /// <summary>
        /// Directory.Delete throws if the folder is missing, so every test relies on the folder
        /// existing by the time it is disposed.
        /// </summary>
        public void Dispose()
        {
            m_ViewModel.Dispose();
            Directory.Delete(m_Folder, true);
        }

        /// <summary>
        /// The first machine group is Mill, and its first toolpath group is the one the library
        /// lines call 2D.
        /// </summary>
        ToolpathDefaultsToolpathGroupViewModel Mill2D => m_ViewModel.MachineGroups[0].ToolpathGroups[0];

        ToolpathDefaultsToolpathGroupModel Mill2DModel => m_Model.MachineGroups.First().ToolpathGroups.First();

        [Fact]
        public void MachineGroupsAndTheirToolpathGroupsAreListed()
        {
            Assert.Equal(new[] { "Mill", "Lathe" }, m_ViewModel.MachineGroups.Select(group => group.Name));
            Assert.Equal(new[] { "Roughing", "Finishing" }, m_ViewModel.MachineGroups[1].ToolpathGroups.Select(group => group.Name));
            Assert.Equal(new[] { "Contour", "Pocket", "Drill" }, Mill2D.Operations.Select(operation => operation.Name));
        }

        [Fact]
        public void AddingAnOperationByNamePutsItInOperationsAndTheModel()
        {
            string library = Path.Combine(m_Folder, "Default.txt");
            // The test appends a line for another machine; keeping it through the add shows that
            // saving the library preserves lines the save did not write.
            File.AppendAllLines(library, new[] { "Router\tNesting\tV-Carve" });
            Mill2D.AddEditOperationName.Value = "Face";
            Mill2D.AddEditOperationCommand.Execute(null);
            Assert.Equal(new[] { "Contour", "Pocket", "Drill", "Face" }, Mill2D.Operations.Select(operation => operation.Name));
            Assert.Equal(new[] { "Contour", "Pocket", "Drill", "Face" }, Mill2DModel.OperationNames);
            // The name box is expected to be empty again after the add.
            Assert.Equal("", Mill2D.AddEditOperationName.Value);
            Assert.Contains("Mill\t2D\tFace", File.ReadAllLines(library));
            Assert.Contains("Router\tNesting\tV-Carve", File.ReadAllLines(library));
        }

        [Fact]
        public void DeletingTheSelectedOperationsRemovesThem()
        {
            Mill2D.Operations[0].IsSelected = true;
            Mill2D.Operations[2].IsSelected = true;
            // Deleting the operations at indexes 0 and 2 should leave only Pocket, on both the
            // view model and the model.
            Mill2D.DeleteSelectedOperationsCommand.Execute(null);
            Assert.Equal(new[] { "Pocket" }, Mill2D.Operations.Select(operation => operation.Name));
            Assert.Equal(new[] { "Pocket" }, Mill2DModel.OperationNames);
        }

        [Fact]
        public void EnumUsingDefaultsOriginSetsTheOriginByName()
        {
            m_ViewModel.EnumUsingDefaultsOriginCommand.Execute("Custom");
            Assert.Equal(ToolpathDefaultsManagerViewModel.DefaultsOrigin.Custom, m_ViewModel.UsingDefaultsOrigin);
            Assert.Equal(ToolpathDefaultsManagerModel.Custom, m_Model.Get<int>("UsingDefaultsOrigin"));
            // The lower-case "custom" throws, so the name must match the enum member's case
            // exactly, and the failed call leaves Custom set.
            Assert.Throws<ArgumentException>(() => m_ViewModel.EnumUsingDefaultsOriginCommand.Execute("custom"));
            Assert.Equal(ToolpathDefaultsManagerViewModel.DefaultsOrigin.Custom, m_ViewModel.UsingDefaultsOrigin);
        }
    }
}
