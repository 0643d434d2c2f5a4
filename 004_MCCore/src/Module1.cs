/*
 * Sets up the controllers assembly and hands out its views and the splash screen controller.
 * Initialize and Uninitialize keep a count in initializeCount, so only the first Initialize hooks
 * the local assembly resolver, registers view factories and injects the shared resource
 * dictionary, and only the last matching Uninitialize unhooks the resolver. Each Create method
 * builds one view through CreateView. SetupDorririaConfiguration publishes unit and tolerance
 * settings as application resources.
 */
using MCCore.Controllers;
using MCCore.UI.GraphicsOverlay;
using MCCore.UI.LevelsManager;
using MCCore.UI.Migration;
using MCCore.UI.MyDorriria;
using MCCore.UI.Planes;
using MCCore.UI.PlanesManager;
using MCCore.UI.ProductFeedbackBrowser;
using MCCore.UI.RecentFunctions;
using MCCore.UI.SplashScreenOverlay;
using MCCore.UI.ZipToGo;
using ManagedUI.Shared;
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Module level setup for the controllers assembly.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Loads a requested assembly from the folder this assembly was loaded from.
    /// </summary>
    internal static Assembly ResolveLocalAssembly(object sender, ResolveEventArgs args)
    {
        // The folder of this assembly is searched, not the working directory, so dependencies
        // placed beside it are found wherever the host runs from.
        string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        // Parsing the full requested name keeps only the simple name, so a request for Foo that
        // also carries a version and culture maps to Foo.dll in that folder.
        AssemblyName assemblyName = new AssemblyName(args.Name);
        string path = Path.Combine(directory, assemblyName.Name);
        path = string.Concat(path, ".dll");
        if (File.Exists(path))
        {
            return Assembly.LoadFrom(path);
        }
        // Returning null leaves the request to other resolve handlers, or the load fails as usual.
        return null;
    }

    internal static void Initialize()
    {
        // Only the first of nested calls does the setup, so the handler is attached once and the
        // factories and resources are not registered twice.
        if (initializeCount == 0)
        {
            // The resolver is attached before the next steps so that any assemblies they load can
            // be found in the local folder.
            AppDomain.CurrentDomain.AssemblyResolve += ResolveLocalAssembly;
            RegisterViewFactories();
            ApplicationResourceInjector.InjectResourceDictionary(new Uri("pack://application:,,,/MCCore.UI;component/Resources/DataTemplates/ToolpathDefaults.xaml", UriKind.RelativeOrAbsolute));
        }
        initializeCount = initializeCount + 1;
    }

    internal static void Uninitialize()
    {
        // Each call undoes one Initialize, and the handler is removed only when the count falls
        // back to zero.
        initializeCount = initializeCount - 1;
        if (initializeCount == 0)
        {
            AppDomain.CurrentDomain.AssemblyResolve -= ResolveLocalAssembly;
        }
    }

    /// <summary>
    /// Publishes the unit system and system tolerance as application resources.
    /// </summary>
    internal static void SetupDorririaConfiguration(bool isMetric, double systemTolerance)
    {
        Application application = Application.Current;
        // When no WPF Application object exists, the settings are not stored.
        if (application != null)
        {
            application.Resources["SystemTolerance_Value"] = systemTolerance;
            application.Resources["DorririaConfiguration_IsMetric"] = isMetric;
        }
    }

    internal static SplashScreenOverlayController CreateSplashScreenOverlayController()
    {
        return new SplashScreenOverlayController();
    }

    /// <summary>
    /// Creates a view and makes sure its XAML content was loaded.
    /// </summary>
    private static TView CreateView<TView>() where TView : UserControl, new()
    {
        TView view = new TView();
        Type viewType = view.GetType();
        // InitializeComponent sets the private _contentLoaded field to true once the markup loads,
        // so false here means the constructor never loaded the XAML.
        if (Equals(viewType.GetField("_contentLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view), false))
        {
            throw new InvalidOperationException(viewType.FullName + ".InitializeComponent() was never called. " + viewType.Name + ".xaml.cs file could be missing.");
        }
        // Layout rounding snaps element sizes and positions to whole pixels for every view created
        // here.
        view.UseLayoutRounding = true;
        return view;
    }

    internal static FileMigratorView CreateFileMigratorView() => CreateView<FileMigratorView>();

    internal static ZipToGoWizardManagerView CreateZipToGoWizardManagerView() => CreateView<ZipToGoWizardManagerView>();

    internal static RecentFunctionsManagerView CreateRecentFunctionsManagerView() => CreateView<RecentFunctionsManagerView>();

    internal static PlaneCreateManagerView CreatePlaneCreateManagerView() => CreateView<PlaneCreateManagerView>();

    internal static PlaneCreateRelativeManagerView CreatePlaneCreateRelativeManagerView() => CreateView<PlaneCreateRelativeManagerView>();

    internal static PlaneRotateIncrementalManagerView CreatePlaneRotateIncrementalManagerView() => CreateView<PlaneRotateIncrementalManagerView>();

    internal static LevelsManagerView CreateLevelsManagerView() => CreateView<LevelsManagerView>();

    internal static BridaNix.UI.MyDorriria.MyDorririaManagerView CreateMyDorririaManagerView() => CreateView<BridaNix.UI.MyDorriria.MyDorririaManagerView>();

    internal static ProductFeedbackBrowserManagerView CreateProductFeedbackBrowserManagerView() => CreateView<ProductFeedbackBrowserManagerView>();

    internal static FunctionPanelView CreateFunctionPanelView() => CreateView<FunctionPanelView>();

    internal static PlanesManagerView CreatePlanesManagerView() => CreateView<PlanesManagerView>();

    internal static GraphicsOverlayQuickMaskPanelView CreateGraphicsOverlayQuickMaskPanelView() => CreateView<GraphicsOverlayQuickMaskPanelView>();

    internal static GviewOverlayPanelView CreateGviewOverlayPanelView() => CreateView<GviewOverlayPanelView>();

    internal static SelectPlaneAssignmentTreeView CreateSelectPlaneAssignmentTreeView() => CreateView<SelectPlaneAssignmentTreeView>();

    internal static GraphicsOverlayManagerView CreateGraphicsOverlayManagerView() => CreateView<GraphicsOverlayManagerView>();

    internal static SplashScreenManagerView CreateSplashScreenManagerView() => CreateView<SplashScreenManagerView>();
}
