// Stands in for the CAD host: the models it has open now. The host makes the overlay controllers
// without handing them a model (new GraphicsOverlayController(),
// Module1.CreateSplashScreenOverlayController()), so their view models ask the host here for its
// graphics overlay manager and its splash screen manager.
namespace CncHost
{
    public static class CurrentModels
    {
        public static HostObject GraphicsOverlayManager { get; set; }

        public static HostObject SplashScreenManager { get; set; }
    }
}
