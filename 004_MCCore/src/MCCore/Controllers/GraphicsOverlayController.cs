using MCCore.ViewModels;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace MCCore.Controllers
{
    /// <summary>
    /// Manages a group of rendered panels that are displayed over the Dorriria graphics window.
    /// This is effectively a modal dialog implemented via custom drawing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public partial class GraphicsOverlayController : IGraphicsOverlayController, IDisposable
    {
        public GraphicsOverlayController()
        {
            // This runs before any derived constructor, so derived controllers start with this
            // view model already created.
            this._viewModel = new GraphicsOverlayManagerViewModel(this);
        }
    }
}
