using System;
using BridaNix.ViewModels.PlanesManager;
using CncHost;
using Xunit;
using IPlaneRotateIncrementalManager = Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager;

namespace Tests
{
    /// <summary>
    /// The Plane Rotate Incremental panel's view model over the host stand-in's rotate model, as the
    /// host makes it: the angle typed about Z turns the chosen plane on Apply, not on Cancel.
    /// </summary>
    public unsafe class PlaneRotateIncrementalTests
    {
        readonly HostObject m_Plane = PlaneRotateIncrementalModel.Plane("Top");

        PlaneRotateIncrementalManagerViewModel NewViewModel()
        {
            var viewModel = new PlaneRotateIncrementalManagerViewModel(PlaneRotateIncrementalModel.Create(m_Plane).As<IPlaneRotateIncrementalManager>());
            viewModel.AboutZ.Value = 90;
            return viewModel;
        }

        double[] Orientation() => Array.ConvertAll(m_Plane.Get<double[]>("Orientation"), value => Math.Round(value, 9) + 0.0);

        [Fact]
        public void ApplyTurnsThePlaneAboutZ()
        {
            var viewModel = NewViewModel();
            viewModel.ApplyCommand.Execute(null);
            Assert.Equal(new double[] { 0, 1, 0, -1, 0, 0, 0, 0, 1 }, Orientation());
            viewModel.Dispose();
        }

        [Fact]
        public void CancelLeavesThePlane()
        {
            var viewModel = NewViewModel();
            viewModel.CancelCommand.Execute(null);
            Assert.Equal(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, Orientation());
            viewModel.Dispose();
        }
    }
}
