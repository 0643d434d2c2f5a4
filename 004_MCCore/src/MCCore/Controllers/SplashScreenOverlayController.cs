using MCCore.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;

namespace MCCore.Controllers
{
    /// <summary>
    /// Manages a series of welcome panels that are displayed over the Dorriria graphics window.
    /// This is effectively a modal dialog implemented via custom drawing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public partial class SplashScreenOverlayController : GraphicsOverlayController, ISplashScreenManagerSource, IDisposable
    {
        public SplashScreenOverlayController()
        {
            // The base constructor's overlay view model is torn down first, so it lets go of the
            // host's overlay manager.
            ((IDisposable)_viewModel).Dispose();
            // The view model is handed this controller, which lets it call back into the splash
            // screen members.
            _viewModel = new SplashScreenManagerViewModel(this);
        }

        /// <summary>
        /// The splash screen's view model, whose panel the host draws over the graphics window.
        /// </summary>
        internal new SplashScreenManagerViewModel ViewModel => _viewModel;

        #region METHODS
        /// <summary>
        /// Every show request goes through the view model's command, so splash selection is handled
        /// in one place.
        /// </summary>
        private void SetSplashScreenCommand(SplashScreens splashScreen)
        {
            _viewModel.SetSplashScreenCommand.Execute(splashScreen);
        }
        #endregion

        #region ISplashScreenManagerSource Members
        /// <inheritdoc/>
        public virtual void CloseSplashScreen() { }

        /// <inheritdoc/>
        public virtual void ShowDemoSplashScreen() => SetSplashScreenCommand(SplashScreens.Demo);

        /// <inheritdoc/>
        public virtual void ShowSplashScreen(SplashScreens splashScreen) => SetSplashScreenCommand(splashScreen);
        #endregion
    }
}
