/*
 * Exercises the overlay's Gview and plane-assignment panels. The constructor builds a fresh planes
 * model and installs a new overlay manager in CurrentModels, registering both panel models over
 * that planes model under the names GviewPanel and PlanesManagerPanel. Each test then makes an
 * Overlay, the controller subclass from GraphicsOverlayTests, drives a panel command or property,
 * and checks the shared planes model. The Collection attribute keeps these tests from running in
 * parallel with other classes that replace the same CurrentModels entries.
 */
using System.Collections.Generic;
using System.Linq;
using CncHost;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Planes;
using Xunit;
using Overlay = Tests.GraphicsOverlayTests.Overlay;

namespace Tests
{
    /// <summary>
    /// The overlay's Gview and plane-assignment panels, through new GraphicsOverlayController() over
    /// the host's open overlay manager, which the host hands its panels over its planes model.
    /// </summary>
    [Collection("Host's open models")]
    public class GraphicsOverlayPanelsTests
    {
        readonly PlanesManagerModel m_Planes = PlanesManagerModel.Create();
        readonly GviewOverlayPanelModel m_GviewPanel;

        public GraphicsOverlayPanelsTests()
        {
            m_GviewPanel = new GviewOverlayPanelModel(m_Planes);
            // Tests construct their Overlay only after this runs, so the overlay sees this manager
            // and these two panels.
            CurrentModels.GraphicsOverlayManager = GraphicsOverlayManagerModel.Create();
            CurrentModels.GraphicsOverlayManager["GviewPanel"] = m_GviewPanel;
            CurrentModels.GraphicsOverlayManager["PlanesManagerPanel"] = new PlanesManagerOverlayPanelModel(m_Planes);
        }

        /// <summary>
        /// Flattens the plane tree depth-first, with each group listed before its descendants, so a
        /// plane nested in any group can be found by name.
        /// </summary>
        static IEnumerable<TreeItemViewModel> Rows(IEnumerable<TreeItemViewModel> rows) =>
            rows.SelectMany(row => row is GroupReferenceViewModel group ? Rows(group.Children).Prepend(row) : new[] { row });

        /// <summary>
        /// The modifier keys go as the command's parameter: reading the keys held (WPF's Keyboard)
        /// can't run here.
        /// </summary>
        [Fact]
        public void AnArrowTurnsTheGviewItsWay()
        {
            using var overlay = new Overlay();
            // From the starting view, Up is expected to give Front, and Down from there to give
            // Top.
            overlay.ViewModel.GviewPanel.ArrowUpCommand.Execute((byte)0);
            Assert.Equal(Orientations.View("Front"), m_Planes.Get<double[]>("Gview"));
            overlay.ViewModel.GviewPanel.ArrowDownCommand.Execute((byte)0);
            Assert.Equal(Orientations.View("Top"), m_Planes.Get<double[]>("Gview"));
        }

        [Fact]
        public void ACubeSizeChangeAnnouncesTheCubesViewportSize()
        {
            using var overlay = new Overlay();
            var panel = overlay.ViewModel.GviewPanel;
            // With DpiScale 1.5, a cube size of 120 is expected to give a viewport size of 80,
            // which is 120 / 1.5.
            panel.DpiScale = 1.5;
            var notices = new List<string>();
            panel.PropertyChanged += (sender, e) => notices.Add(e.PropertyName);

            // The change is made on the panel model, not the view model, so the notices show the
            // view model relaying CubeSize and then raising CubeViewportSize after it.
            m_GviewPanel.Set("CubeSize", 120.0);
            Assert.Equal(new[] { "CubeSize", "CubeViewportSize" }, notices);
            Assert.Equal(80.0, panel.CubeViewportSize);
        }

        [Fact]
        public void EndingAWcsAssignmentSetsTheSelectedPlaneAsWcs()
        {
            using var overlay = new Overlay();
            var panel = overlay.ViewModel.PlanesManagerPanel;
            // The order is begin the WCS assignment, select Setup 2, then end the assignment;
            // Assert.Same then checks that ActiveWcs is that very plane object.
            panel.BeginAssignWcsCommand.Execute(null);
            Rows(panel.RootGroup.Children).OfType<PlaneReferenceViewModel>().Single(plane => plane.Name.Value == "Setup 2").IsSelected = true;
            Assert.Equal("Setup 2", panel.SelectedPlane.Name.Value);

            panel.EndAssignPlaneCommand.Execute(null);
            Assert.Same(m_Planes.Planes().Single(plane => plane.Name == "Setup 2"), m_Planes.Get<Plane>("ActiveWcs"));
        }
    }
}
