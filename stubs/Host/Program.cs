// Stands in for the CAD host program: it starts the parts the way the host does (Module1 of MCCore),
// shows each screen with its view model over the host stand-in's models (stubs/Cnc), and no more.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BridaNix.ViewModels;
using BridaNix.ViewModels.PlanesManager;
using Cnc.PlanesManager.Observable;
using CncHost;
using MCCore.Controllers;
using MCCore.ViewModels;
using ManagedUI.Shared;
using MCCore.ViewModels.LevelsManager;
using MCCore.ViewModels.PlanesManager;

namespace Host
{
    public static class Program
    {
        static readonly TabControl s_Screens = new TabControl();

        [STAThread]
        public static unsafe void Main()
        {
            Application application = new Application();
            Module1.Initialize();
            application.Exit += (sender, e) => Module1.Uninitialize();
            Module1.SetupDorririaConfiguration(true, 0.001);

            // The overlays over the graphics window: their view models take the host's open models.
            PlanesManagerModel planes = PlanesManagerModel.Create();
            CurrentModels.GraphicsOverlayManager = GraphicsOverlayManagerModel.Create();
            CurrentModels.GraphicsOverlayManager["GviewPanel"] = new GviewOverlayPanelModel(planes);
            CurrentModels.GraphicsOverlayManager["PlanesManagerPanel"] = new PlanesManagerOverlayPanelModel(planes);
            CurrentModels.SplashScreenManager = SplashScreenManagerModel.Create();
            using GraphicsOverlayController overlay = new GraphicsOverlayController();
            // The overlay's selection buttons and its panels, which the host draws over the graphics window, each in the view registered for it.
            Show("Selection", overlay.ViewModel);
            Show("Quick Mask", overlay.ViewModel.QuickMaskPanel);
            Show("Gview", overlay.ViewModel.GviewPanel);
            Show("Plane Assignment", overlay.ViewModel.PlanesManagerPanel);
            using SplashScreenOverlayController splash = Module1.CreateSplashScreenOverlayController();
            splash.ShowSplashScreen(SplashScreens.Welcome);
            Show("Splash Screen", splash.ViewModel);

            string files = Path.Combine(Path.GetTempPath(), "Host");
            Show("Zip To Go", new ZipToGoWizardManagerViewModel(new NativeWizardManagerHandle(ZipToGoWizardManager.Create("Create", Path.Combine(files, "ZipToGo.zip"), Path.Combine(files, "ZipToGo")).As<IZipToGoWizardManager>())));
            FileMigrator.PickFolder = folder => { var dialog = new Microsoft.Win32.OpenFolderDialog { InitialDirectory = folder }; return dialog.ShowDialog() == true ? dialog.FolderName : null; };
            Directory.CreateDirectory(Path.Combine(files, "Versions"));
            Show("File Migrator", new FileMigratorViewModel(FileMigrator.Create(Path.Combine(files, "Versions"), Path.Combine(files, "Migrated")).As<IFileMigrator>()));
            Show("Levels Manager", new LevelsManagerViewModel(LevelsManagerModel.Create().As<Cnc.LevelsManager.Observable.ILevelsManager>()));
            Window window = new Window { Title = "Host", Width = 1000, Height = 700, Content = s_Screens };
            // No view model: the views as Module1 makes them.
            s_Screens.Items.Add(new TabItem { Header = "Plane Create", Content = Module1.CreatePlaneCreateManagerView() });
            s_Screens.Items.Add(new TabItem { Header = "Plane Create Relative", Content = Module1.CreatePlaneCreateRelativeManagerView() });
            Show("Planes Manager", new PlanesManagerViewModel(planes.As<IPlanesManager>()));
            // The rotate panel turns the plane chosen in the planes model, which hands it each plane chosen.
            PlaneRotateIncrementalModel rotate = PlaneRotateIncrementalModel.Create(planes.ChosenPlane ?? planes.Planes().First());
            planes.Set("PlaneRotateIncremental", rotate);
            // The host gives the function's panel its OK, Apply, Cancel and Help buttons.
            PlaneRotateIncrementalManagerViewModel rotateViewModel = new PlaneRotateIncrementalManagerViewModel(rotate.As<IPlaneRotateIncrementalManager>());
            FunctionPanelView rotateButtons = Module1.CreateFunctionPanelView();
            rotateButtons.DataContext = new[] { ("OK", rotateViewModel.OKCommand), ("Apply", rotateViewModel.ApplyCommand), ("Cancel", rotateViewModel.CancelCommand), ("Help", rotateViewModel.HelpCommand) }
                .Select(function => new Button { Content = function.Item1, Command = function.Item2, Margin = new Thickness(2) }).ToList();
            s_Screens.Items.Add(new TabItem { Header = "Plane Rotate Incremental", Content = new StackPanel { Children = { ViewFactories.CreateView(rotateViewModel), rotateButtons } } });
            Show("My Dorriria", new MCCore.ViewModels.MyDorriria.MyDorririaManagerViewModel(CncHost.MyDorririaModel.Create().As<IMyDorririaManager>()));
            RecentFunctionsManagerModel recentFunctions = RecentFunctionsManagerModel.Create();
            Show("Recent Functions", new RecentFunctionsManagerViewModel(recentFunctions.As<IRecentFunctionsManager>()));
            FunctionPanelView functionPanel = Module1.CreateFunctionPanelView();
            functionPanel.DataContext = recentFunctions.Functions.Select(function => FunctionButton(recentFunctions, function)).ToList();
            s_Screens.Items.Add(new TabItem { Header = "Function Panel", Content = functionPanel });
            Show("Product Feedback", new ProductFeedbackBrowserManagerViewModel(ProductFeedbackBrowserManagerModel.Create().As<IProductFeedbackBrowserManager>()));
            string defaultsLibrary = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Host", "ToolpathDefaults.txt");
            Show("Toolpath Defaults", new ToolpathDefaultsManagerViewModel(ToolpathDefaultsManagerModel.Create(defaultsLibrary).As<IToolpathDefaultsManager>()));
            application.Run(window);
        }

        /// <summary>
        /// Shows a view model in the view that the program registered for it, else as content that
        /// the program's DataTemplate for it shows.
        /// </summary>
        static void Show(string title, object viewModel)
        {
            s_Screens.Items.Add(new TabItem { Header = title, Content = ViewFactories.CreateView(viewModel) ?? viewModel });
        }

        /// <summary>
        /// A button of the function panel: it runs the host's function.
        /// </summary>
        static Button FunctionButton(RecentFunctionsManagerModel host, FunctionTableCommandModel function)
        {
            Button button = new Button { Content = function.Name, ToolTip = function.Get<string>("ToolTip"), Margin = new Thickness(2) };
            button.Click += (sender, e) => host.Run(function);
            return button;
        }
    }
}
