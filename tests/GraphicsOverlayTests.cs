/*
 * Drives the graphics overlay controller over an overlay manager model that each test's
 * constructor installs in CurrentModels. Overlay subclasses the controller only to expose its
 * _viewModel. The tests check that the view model's commands write to the model, and that its
 * properties and collections follow model changes and raise change notices. They also check that
 * disposing the controller clears the view model's members and releases every host reference it
 * took. The shared collection keeps these tests serial with the other classes that swap
 * CurrentModels.
 */
using System.Collections.Generic;
using System.Linq;
using BridaNix.ViewModels;
using CncHost;
using MCCore.Controllers;
using MCCore.ViewModels;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The graphics overlay as the host makes it, new GraphicsOverlayController(), over the host's
    /// open overlay manager.
    /// </summary>
    [Collection("Host's open models")]
    public unsafe class GraphicsOverlayTests
    {
        /// <summary>
        /// Reaches the controller's view model the way a derived controller does.
        /// </summary>
        internal sealed class Overlay : GraphicsOverlayController
        {
            public GraphicsOverlayManagerViewModel ViewModel => _viewModel;
        }

        readonly GraphicsOverlayManagerModel m_Model = GraphicsOverlayManagerModel.Create();

        public GraphicsOverlayTests()
        {
            // The controller is given no model directly, so the model must be in CurrentModels
            // before any Overlay is constructed in a test.
            CurrentModels.GraphicsOverlayManager = m_Model;
        }

        [Fact]
        public void SelectionCommandsChangeTheModelsSelection()
        {
            using var overlay = new Overlay();
            // Selecting 2 and inverting is expected to leave the other seven items from 1 to 8.
            // After SelectOnlyLines narrows the selection to 3, inverting is expected to give only
            // 2 rather than every other item.
            m_Model.Select(new[] { 2 });
            overlay.ViewModel.InvertSelectionCommand.Execute(null);
            Assert.Equal(new[] { 1, 3, 4, 5, 6, 7, 8 }, m_Model.Selection);

            overlay.ViewModel.QuickMaskPanel.SelectOnlyLinesCommand.Execute(null);
            Assert.Equal(new[] { 3 }, m_Model.Selection);
            overlay.ViewModel.InvertSelectionCommand.Execute(null);
            Assert.Equal(new[] { 2 }, m_Model.Selection);
        }

        [Fact]
        public void AutoCursorLockSupportFollowsTheAutoCursorAndItsOverride()
        {
            using var overlay = new Overlay();
            var notices = new List<string>();
            overlay.ViewModel.PropertyChanged += (sender, e) => notices.Add(e.PropertyName);

            // Lock support is expected only while the auto cursor is active and the override
            // reports HasLock. An override with HasLock true and the cursor off gives false,
            // turning the cursor on gives true, and an override with HasLock false gives false
            // again.
            m_Model.Set("AutoCursorPositionOverride", new HostObject { ["HasLock"] = true });
            Assert.False(overlay.ViewModel.IsAutoCursorLockSupported);
            m_Model.Set("IsAutoCursorActive", true);
            Assert.True(overlay.ViewModel.IsAutoCursorLockSupported);
            m_Model.Set("AutoCursorPositionOverride", new HostObject { ["HasLock"] = false });
            Assert.False(overlay.ViewModel.IsAutoCursorLockSupported);
            // One notice is expected per Set call, including the first, which leaves the value
            // false.
            Assert.Equal(3, notices.Count(name => name == "IsAutoCursorLockSupported"));
        }

        [Fact]
        public void PositionsFollowTheModelsPositions()
        {
            using var overlay = new Overlay();
            var positions = overlay.ViewModel.AutoCursorPositions;
            // The model starts with positions 0, 1 and 2. Adding 7 to the model's collection is
            // expected to show up as a fourth entry in the same view-model collection, as
            // AutoCursorPosition 7.
            Assert.Equal(new[] { 0, 1, 2 }, positions.Select(position => (int)position.Value));

            m_Model.Get<HostCollection>("AutoCursorPositions").Add(new EditableValue(7));
            Assert.Equal((AutoCursorPosition)7, positions[3].Value);
        }

        [Fact]
        public void DisposingTheControllerTearsTheViewModelDown()
        {
            // There is no using here, because the test disposes explicitly and then inspects the
            // view model it took beforehand.
            var overlay = new Overlay();
            GraphicsOverlayManagerViewModel viewModel = overlay.ViewModel;
            var panel = m_Model.Get<HostObject>("QuickMaskPanel");
            overlay.Dispose();

            Assert.Null(viewModel.InvertSelectionCommand);
            Assert.Null(viewModel.QuickMaskPanel);
            Assert.Null(viewModel.AutoCursorPositions);
            // Zero references on the model, on the QuickMaskPanel object and on each position
            // object show that the controller released every reference it took.
            Assert.Equal(0, HostObject.References(m_Model.Pointer));
            Assert.Equal(0, HostObject.References(panel.Pointer));
            Assert.All(m_Model.Get<HostCollection>("AutoCursorPositions").Items, position => Assert.Equal(0, HostObject.References(position.Pointer)));
        }
    }
}
