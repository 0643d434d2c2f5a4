/*
 * Drives the Levels Manager view model over a fresh levels model for each test and disposes it
 * afterwards. The helpers turn tree items into text rows, showing a level as its number and name
 * and a group as its name. They also walk the tree depth-first through both group and level
 * children, so tests can compare whole listings. The tests cover the initial tree, adding a level,
 * sorting, finding a level by typed number, and making the selection active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CncHost;
using MCCore.ViewModels.LevelsManager;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Levels;
using Xunit;
using ILevelsManager = Cnc.LevelsManager.Observable.ILevelsManager;

namespace Tests
{
    /// <summary>
    /// The Levels Manager panel through its view model, made over the host stand-in's levels model as
    /// the host shows it: levels 1 Wireframe (active), 2 Solids, 5 Dimensions, and the group Fixture
    /// holding 10 Vise and 11 Clamps.
    /// </summary>
    public unsafe class LevelsManagerTests : IDisposable
    {
        readonly LevelsManagerModel m_Model = LevelsManagerModel.Create();
        readonly LevelsManagerViewModel m_ViewModel;

        public LevelsManagerTests()
        {
            m_ViewModel = new LevelsManagerViewModel(m_Model.As<ILevelsManager>());
        }

        public void Dispose() => m_ViewModel.Dispose();

        /// <summary>
        /// A level row is its number, a space, then its name, so a new unnamed level shows as "12 "
        /// with a trailing space.
        /// </summary>
        static string Row(TreeItemViewModel item) => item is LevelTreeItemViewModel level ? level.LevelNumber.Value + " " + level.Name.Value : item.Name.Value;

        /// <summary>
        /// Levels can have children of their own, so every non-group item is cast to a level; an
        /// item of any other type would throw here.
        /// </summary>
        static IEnumerable<TreeItemViewModel> Children(TreeItemViewModel item) => item is GroupTreeItemViewModel group ? group.Children : ((LevelTreeItemViewModel)item).Children;

        /// <summary>
        /// In the flattened sequence, each item comes before its descendants.
        /// </summary>
        static IEnumerable<TreeItemViewModel> Rows(IEnumerable<TreeItemViewModel> items) => items.SelectMany(item => new[] { item }.Concat(Rows(Children(item))));

        string[] RootRows() => m_ViewModel.RootGroup.Children.Select(Row).ToArray();

        [Fact]
        public void TreeListsTheModelsLevels()
        {
            Assert.Equal(new[] { "1 Wireframe", "2 Solids", "5 Dimensions", "Fixture" }, RootRows());
            Assert.Equal(new[] { "10 Vise", "11 Clamps" }, Children(m_ViewModel.RootGroup.Children[3]).Select(Row));
            Assert.Equal(new[] { "1 Wireframe" }, Rows(m_ViewModel.RootGroup.Children).OfType<LevelTreeItemViewModel>().Where(level => level.IsActive).Select(Row));
        }

        [Fact]
        public void AddLevelAddsOneThatTheTreeShows()
        {
            m_ViewModel.AddLevelCommand.Execute(null);
            // The new level is expected to be number 12 with an empty name, placed at the end of
            // the root, selected, and set as the item to bring into view.
            Assert.Equal(new[] { "1 Wireframe", "2 Solids", "5 Dimensions", "Fixture", "12 " }, RootRows());
            Assert.True(m_ViewModel.RootGroup.Children[4].IsSelected);
            Assert.Equal(12, m_ViewModel.LevelBringIntoViewItem.LevelNumber.Value);
        }

        [Fact]
        public void SortingByLevelNumberDescendingOrdersTheTree()
        {
            m_ViewModel.Sort.SortByLevelNumber.Value = true;
            m_ViewModel.Sort.ActiveSortDirection.AssignValueCommand.Execute("Descending");
            // In descending number order Fixture comes first, so the group is expected to sort
            // above the levels; the order of its children 10 and 11 is not checked.
            Assert.Equal(new[] { "Fixture", "5 Dimensions", "2 Solids", "1 Wireframe" }, RootRows());
        }

        [Fact]
        public void FindLevelWithATypedNumberSelectsItAndBringsItIntoView()
        {
            // The level number reaches the command as its parameter, in string form.
            m_ViewModel.FindLevelCommand.Execute("10");
            Assert.True(Children(m_ViewModel.RootGroup.Children[3]).First().IsSelected);
            Assert.Equal(10, m_ViewModel.LevelBringIntoViewItem.LevelNumber.Value);
        }

        [Fact]
        public void ArrowKeysSetActiveLevelMakesTheSelectedLevelActiveOnlyWhenOn()
        {
            var solids = (LevelTreeItemViewModel)m_ViewModel.RootGroup.Children[1];
            var dimensions = (LevelTreeItemViewModel)m_ViewModel.RootGroup.Children[2];
            solids.IsSelected = true;
            Assert.False(solids.IsActive);

            // While the option is off, selecting Solids leaves it inactive. Once it is on,
            // selecting Dimensions makes Dimensions active, and Wireframe, the level active until
            // then, loses it.
            m_ViewModel.ArrowKeysSetActiveLevel.Value = true;
            dimensions.IsSelected = true;
            Assert.True(dimensions.IsActive);
            Assert.False(((LevelTreeItemViewModel)m_ViewModel.RootGroup.Children[0]).IsActive);
        }
    }
}
