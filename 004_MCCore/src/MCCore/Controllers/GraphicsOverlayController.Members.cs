using System;

namespace MCCore.Controllers
{
    public partial class GraphicsOverlayController
    {
        /// <summary>
        /// The overlay's view model. A derived controller puts its own in its place (the splash
        /// screen's view model, which shares no base with the overlay's), so the field takes either
        /// and a derived controller reaches its own view model's members.
        /// </summary>
        protected dynamic _viewModel;

        /// <summary>
        /// The overlay's view model, whose panels the host draws over the graphics window.
        /// </summary>
        internal MCCore.ViewModels.GraphicsOverlayManagerViewModel ViewModel => _viewModel;

        /// <summary>
        /// Tears the view model down, which lets go of the host's model it holds.
        /// </summary>
        public void Dispose()
        {
            IDisposable viewModel = _viewModel;
            _viewModel = null;
            viewModel?.Dispose();
        }
    }
}
