/*
 * Drives the splash screen overlay controller over a splash screen model that is installed in
 * CurrentModels, together with a new overlay manager, before each test. Showing a screen is
 * expected to set the model's SplashScreen by name and to set the view model's size. A cancel is
 * expected to set Canceled on both the view model and the model. The shared collection keeps these
 * tests serial with the other classes that replace CurrentModels.
 */
using System.Collections.Generic;
using CncHost;
using MCCore.Controllers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The splash screen overlay as Module1.CreateSplashScreenOverlayController() makes it (new
    /// SplashScreenOverlayController(); Module1 itself needs the WPF runtime to load), over the host's
    /// open splash screen manager.
    /// </summary>
    [Collection("Host's open models")]
    public class SplashScreenOverlayTests
    {
        readonly SplashScreenManagerModel m_Model = SplashScreenManagerModel.Create();

        public SplashScreenOverlayTests()
        {
            CurrentModels.GraphicsOverlayManager = GraphicsOverlayManagerModel.Create();
            CurrentModels.SplashScreenManager = m_Model;
        }

        [Fact]
        public void ShowingASplashScreenShowsItOnTheModelAndAnnouncesOnlyASizeChange()
        {
            using var splash = new SplashScreenOverlayController();
            var notices = new List<string>();
            splash.ViewModel.PropertyChanged += (sender, e) =>
            {
                // Only width and height notices are kept, so other properties the view model
                // announces do not change the list.
                if (e.PropertyName.StartsWith("SplashScreenW") || e.PropertyName.StartsWith("SplashScreenH")) notices.Add(e.PropertyName);
            };

            splash.ShowSplashScreen(SplashScreens.Welcome);
            Assert.Equal("Welcome", m_Model.Get<string>("SplashScreen"));
            Assert.Equal(900.0, splash.ViewModel.SplashScreenWidth);
            // Showing Welcome a second time is expected to raise no size notices: the four
            // expected notices are one pair for the first Welcome and one pair for Demo.
            splash.ShowSplashScreen(SplashScreens.Welcome);
            splash.ShowDemoSplashScreen();
            Assert.Equal("Demo", m_Model.Get<string>("SplashScreen"));
            Assert.Equal(400.0, splash.ViewModel.SplashScreenHeight);
            Assert.Equal(new[] { "SplashScreenWidth", "SplashScreenHeight", "SplashScreenWidth", "SplashScreenHeight" }, notices);
        }

        [Fact]
        public void CancelCommandSetsCanceled()
        {
            using var splash = new SplashScreenOverlayController();
            splash.ShowDemoSplashScreen();
            splash.ViewModel.CancelCommand.Execute(null);
            Assert.True(splash.ViewModel.Canceled);
            Assert.True(m_Model.Get<bool>("Canceled"));
        }
    }
}
