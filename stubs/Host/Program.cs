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
using MCCore.ViewModels;
using ManagedUI.Shared;
using MCCore.UI.Planes;
using MCCore.UI.PlanesManager;

namespace Host
{
    public static class Program
    {
        static readonly TabControl s_Screens = new TabControl();

        [STAThread]
        public static unsafe void Main()
        {
            Application application = new Application();
            Window window = new Window { Title = "Host", Width = 1000, Height = 700, Content = s_Screens };
            // No view model: the views as Module1.CreatePlaneCreate(Relative)ManagerView makes them.
            s_Screens.Items.Add(new TabItem { Header = "Plane Create", Content = new PlaneCreateManagerView() });
            s_Screens.Items.Add(new TabItem { Header = "Plane Create Relative", Content = new PlaneCreateRelativeManagerView() });
            Show("Plane Rotate Incremental", new PlaneRotateIncrementalManagerViewModel(PlaneRotateIncrementalModel.Create(PlaneRotateIncrementalModel.Plane("Top")).As<IPlaneRotateIncrementalManager>()));
            Show("My Dorriria", new MCCore.ViewModels.MyDorriria.MyDorririaManagerViewModel(CncHost.MyDorririaModel.Create().As<IMyDorririaManager>()));
            // The Toolpath Defaults view model's view, as Module1.Initialize injects it.
            ApplicationResourceInjector.InjectResourceDictionary(new Uri("pack://application:,,,/MCCore.UI;component/Resources/DataTemplates/ToolpathDefaults.xaml"));
            RecentFunctionsManagerModel recentFunctions = RecentFunctionsManagerModel.Create();
            Show("Recent Functions", new RecentFunctionsManagerViewModel(recentFunctions.As<IRecentFunctionsManager>()));
            s_Screens.Items.Add(new TabItem { Header = "Function Panel", Content = new FunctionPanelView { DataContext = recentFunctions.Functions.Select(function => FunctionButton(recentFunctions, function)).ToList() } });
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
