namespace MCCore.Controllers
{
    /// <summary>
    /// The splash screens that the host shows over the graphics window.
    /// </summary>
    public enum SplashScreens
    {
        Welcome,

        Demo
    }

    /// <summary>
    /// What the host asks of the splash screen overlay.
    /// </summary>
    public interface ISplashScreenManagerSource
    {
        void CloseSplashScreen();

        void ShowDemoSplashScreen();

        void ShowSplashScreen(SplashScreens splashScreen);
    }
}
