/*
 * Fills the ViewFactories table that CreateView searches, with one entry per view model type. Each
 * entry is a parameterless method group turned into a Func<FrameworkElement>, which runs anew on
 * every CreateView call. Register overwrites by key, so a second entry for the same type would
 * replace the first.
 */
using ManagedUI.Shared;

internal partial class Module1
{
    /// <summary>
    /// The Initialize calls that Uninitialize has not yet matched.
    /// </summary>
    private static int initializeCount;

    /// <summary>
    /// Registers each view factory under the view model that its view shows.
    /// </summary>
    private static void RegisterViewFactories()
    {
        ViewFactories.Register(typeof(BridaNix.ViewModels.PlanesManager.PlaneRotateIncrementalManagerViewModel), CreatePlaneRotateIncrementalManagerView);
        ViewFactories.Register(typeof(MCCore.ViewModels.MyDorriria.MyDorririaManagerViewModel), CreateMyDorririaManagerView);
        ViewFactories.Register(typeof(MCCore.ViewModels.ZipToGoWizardManagerViewModel), CreateZipToGoWizardManagerView);
        ViewFactories.Register(typeof(MCCore.ViewModels.FileMigratorViewModel), CreateFileMigratorView);
        ViewFactories.Register(typeof(BridaNix.ViewModels.RecentFunctionsManagerViewModel), CreateRecentFunctionsManagerView);
        ViewFactories.Register(typeof(BridaNix.ViewModels.ProductFeedbackBrowserManagerViewModel), CreateProductFeedbackBrowserManagerView);
        // CreateView walks from the view model's own type up through its base types, so an entry
        // also serves subtypes that have none of their own. For example, a view model derived from
        // LevelsManagerViewModel with no entry gets CreateLevelsManagerView.
        ViewFactories.Register(typeof(MCCore.ViewModels.LevelsManager.LevelsManagerViewModel), CreateLevelsManagerView);
        ViewFactories.Register(typeof(MCCore.ViewModels.PlanesManager.PlanesManagerViewModel), CreatePlanesManagerView);
        ViewFactories.Register(typeof(MCCore.ViewModels.GraphicsOverlayQuickMaskPanelViewModel), CreateGraphicsOverlayQuickMaskPanelView);
        ViewFactories.Register(typeof(MCCore.ViewModels.GraphicsOverlay.GviewOverlayPanelViewModel), CreateGviewOverlayPanelView);
        // This type's view comes from CreateSelectPlaneAssignmentTreeView, the one factory here
        // not named after its view model.
        ViewFactories.Register(typeof(MCCore.ViewModels.GraphicsOverlay.PlanesManagerOverlayPanelViewModel), CreateSelectPlaneAssignmentTreeView);
        ViewFactories.Register(typeof(MCCore.ViewModels.GraphicsOverlayManagerViewModel), CreateGraphicsOverlayManagerView);
        ViewFactories.Register(typeof(MCCore.ViewModels.SplashScreenManagerViewModel), CreateSplashScreenManagerView);
    }
}
