/*
 * Drives the Planes Manager view model over a fresh planes model for each test: nine planes in the
 * groups Standard, Machining and Lathe, with Top as the starting WCS. Rows flattens the tree with
 * each group before its descendants, and ListedPlanes keeps only the planes whose SatisfiesFilter
 * is true, which is how the options and the filter popup are observed. Tests cover the tree,
 * setting WCS and Tplane from the selection, options written through to the model, the filter
 * popup's OK and Cancel, sort keys and directions, child name prefixes, and finding a plane from
 * its visible gnomon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CncHost;
using MCCore.ViewModels.PlanesManager;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Planes;
using Xunit;
using IPlanesManager = Cnc.PlanesManager.Observable.IPlanesManager;

namespace Tests
{
    /// <summary>
    /// The Planes Manager panel's view model over the host stand-in's planes model, as the host makes
    /// it: the tree, the active planes, the options, the search text, the filter and sort popups.
    /// </summary>
    public unsafe class PlanesManagerTests : IDisposable
    {
        readonly PlanesManagerModel m_Model = PlanesManagerModel.Create();
        readonly PlanesManagerViewModel m_ViewModel;

        public PlanesManagerTests()
        {
            m_ViewModel = new PlanesManagerViewModel(m_Model.As<IPlanesManager>());
        }

        public void Dispose() => m_ViewModel.Dispose();

        static IEnumerable<TreeItemViewModel> Rows(IEnumerable<TreeItemViewModel> rows) =>
            rows.SelectMany(row => row is GroupTreeItemViewModel group ? Rows(group.Children).Prepend(row) : new[] { row });

        /// <summary>
        /// The planes the tree lists: those that satisfy the filter (TreeItemPropertyFilter's rule).
        /// </summary>
        List<string> ListedPlanes() => Rows(m_ViewModel.RootGroup.Children).OfType<PlaneTreeItemViewModel>()
            .Where(plane => plane.SatisfiesFilter.Value == true).Select(plane => plane.Name.Value).ToList();

        List<string> Names(IEnumerable<TreeItemViewModel> rows) => rows.Select(row => row.Name.Value).ToList();

        /// <summary>
        /// Only top-level groups are searched, and Single throws if the name is missing or
        /// repeated.
        /// </summary>
        GroupTreeItemViewModel Group(string name) => m_ViewModel.RootGroup.Children.OfType<GroupTreeItemViewModel>().Single(group => group.Name.Value == name);

        [Fact]
        public void TreeShowsTheModelsGroupsAndPlanes()
        {
            Assert.Equal(new[] { "Standard", "Machining", "Lathe" }, Names(m_ViewModel.RootGroup.Children));
            Assert.Equal(new[] { "Top", "Front", "Back", "Bottom", "Right", "Left" }, Names(Group("Standard").Children));
            // Setup 2 is the second Machining plane; it is linked to Setup 1 and has work offset
            // 1.
            var setup2 = (PlaneTreeItemViewModel)Group("Machining").Children[1];
            Assert.Equal("Setup 1", setup2.LinkedParent.Name.Value);
            Assert.Equal(1, setup2.WorkOffset.Value);

            // The new group is expected to be named Group 4 and to be added last at the root.
            m_ViewModel.AddGroupCommand.Execute(null);
            Assert.Equal("Group 4", m_ViewModel.RootGroup.Children.Last().Name.Value);
        }

        [Fact]
        public void SettingAPlaneAsWcsChangesActiveWcsAndAnnouncesIt()
        {
            var announced = new List<string>();
            // The handler records the ActiveWcs name at the moment of the notice, so the check
            // shows that the property already holds the new plane when it is announced.
            m_ViewModel.PropertyChanged += (sender, e) => announced.Add(e.PropertyName + "=" + (e.PropertyName == "ActiveWcs" ? m_ViewModel.ActiveWcs?.Name.Value : ""));
            Assert.Equal("Top", m_ViewModel.ActiveWcs.Name.Value);

            Group("Machining").Children[0].IsSelected = true;
            Assert.Equal("Setup 1", m_ViewModel.CompositePlaneProperties.Name.Value);
            // The command is expected to move both ActiveWcs and ActiveTplane to the selected
            // plane, Setup 1.
            m_ViewModel.SetWCSCplaneTplaneToSelectedPlaneCommand.Execute(null);
            Assert.Contains("ActiveWcs=Setup 1", announced);
            Assert.Equal("Setup 1", m_ViewModel.ActiveWcs.Name.Value);
            Assert.Equal("Setup 1", m_ViewModel.ActiveTplane.Name.Value);
        }

        [Fact]
        public void AnOptionToggledWritesThroughToTheModel()
        {
            Assert.Equal(9, ListedPlanes().Count);
            // Setting the option on the view model is expected to update the model's EditableValue
            // and cut the listing down to Setup 1.
            m_ViewModel.ListOnlyAssociatedPlanes.Value = true;
            Assert.Equal(true, m_Model.Get<EditableValue>("ListOnlyAssociatedPlanes").Value);
            Assert.Equal(new[] { "Setup 1" }, ListedPlanes());
        }

        [Fact]
        public void ChoosingOneFilterItemChangesWhichPlanesTheTreeLists()
        {
            FilterPopupViewModel filter = m_ViewModel.Filter;
            filter.OpeningCommand.Execute(null);
            filter.ClearAllCommand.Execute(null);
            // With every filter item cleared, all nine planes are listed, the same as the starting
            // state.
            Assert.Equal(9, ListedPlanes().Count);

            // Ticking the Machining group and confirming with OK narrows the listing to that
            // group's two planes.
            filter.RootGroup.Children.Single(group => group.Name.Value == "Machining").SatisfiesFilter.Value = true;
            filter.OKCommand.Execute(null);
            Assert.Equal(new[] { "Setup 1", "Setup 2" }, ListedPlanes());

            // Edits that are then cancelled are expected to leave the confirmed filter in place,
            // so the Machining-only listing remains.
            filter.OpeningCommand.Execute(null);
            filter.ClearAllCommand.Execute(null);
            filter.CancelCommand.Execute(null);
            Assert.Equal(new[] { "Setup 1", "Setup 2" }, ListedPlanes());
        }

        [Fact]
        public void ChoosingASortKeyAndDirectionOrdersThePlanes()
        {
            SortPopupViewModel sort = m_ViewModel.Sort;
            sort.SortByName.Value = true;
            // Sorting by name orders the planes within each group. The Standard group's starting
            // order is the model's own, and SortResetCommand is expected to bring it back.
            Assert.Equal(new[] { "Back", "Bottom", "Front", "Left", "Right", "Top" }, Names(Group("Standard").Children));
            Assert.True(m_ViewModel.IsSortingActive.Value);

            sort.ActiveSortDirection.AssignValueCommand.Execute("Descending");
            Assert.Equal(SortPopupViewModel.SortDirection.Descending, sort.ActiveSortDirection.Value);
            Assert.Equal(new[] { "Top", "Right", "Left", "Front", "Bottom", "Back" }, Names(Group("Standard").Children));
            // An unknown direction name throws ArgumentException and leaves the direction as it
            // was.
            Assert.Throws<ArgumentException>(() => sort.ActiveSortDirection.AssignValueCommand.Execute("Sideways"));
            Assert.Equal(SortPopupViewModel.SortDirection.Descending, sort.ActiveSortDirection.Value);

            sort.SortResetCommand.Execute(null);
            Assert.Equal(new[] { "Top", "Front", "Back", "Bottom", "Right", "Left" }, Names(Group("Standard").Children));
        }

        [Fact]
        public void ChildPrefixAndSuffixNameTheNextLinkedPlaneAndThePrefixLocks()
        {
            SortPopupViewModel sort = m_ViewModel.Sort;
            var announced = new List<string>();
            sort.PropertyChanged += (sender, e) => announced.Add(e.PropertyName);
            // The prefix and suffix wrap the new plane's base name: creating a plane relative to
            // the WCS Front view while the WCS is Top gives "Op " + "Front (Top)" + " A".
            sort.PlanePrefixChildren = "Op ";
            sort.PlaneSuffixChildren = " A";
            m_ViewModel.CreateNewPlaneRelativeToWCSFrontCommand.Execute(null);
            var plane = (PlaneTreeItemViewModel)m_ViewModel.RootGroup.Children.Last();
            Assert.Equal("Op Front (Top) A", plane.Name.Value);
            Assert.Equal("Top", plane.LinkedParent.Name.Value);

            // LockPrefix is expected to lock only the prefix and to announce PlanePrefixIsLocked.
            sort.LockPrefixCommand.Execute(null);
            Assert.Contains("PlanePrefixIsLocked", announced);
            Assert.True(sort.PlanePrefixIsLocked);
            Assert.False(sort.PlaneSuffixIsLocked);
        }

        [Fact]
        public void APlanesGnomonToggledOnIsFoundFromPlaneDisplayed()
        {
            var setup1 = (PlaneTreeItemViewModel)Group("Machining").Children[0];
            // Setting IsGnomonVisible on the tree item writes through to the model's plane.
            // FindPlaneFromPlaneDisplayed then selects Setup 1 and leaves Top unselected.
            setup1.IsGnomonVisible = true;
            Assert.True(m_Model.Planes().Single(plane => plane.Name == "Setup 1").Get<bool>("IsGnomonVisible"));

            m_ViewModel.FindPlaneFromPlaneDisplayedCommand.Execute(null);
            Assert.True(setup1.IsSelected);
            Assert.False(Group("Standard").Children[0].IsSelected);
        }
    }
}
