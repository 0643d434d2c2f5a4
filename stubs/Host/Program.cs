// Stands in for the CAD host program: it starts the parts the way the host does (Module1 of MCCore),
// shows each screen with its view model over the host stand-in's models (stubs/Cnc), and no more.
using System;
using System.Windows;
using System.Windows.Controls;
using Cnc.PlanesManager.Observable;
using CncHost;
using ManagedUI.Shared;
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
            Window window = new Window { Title = "Host", Width = 1000, Height = 700, Content = s_Screens };
            Show("Planes Manager", new PlanesManagerViewModel(PlanesManagerModel.Create().As<IPlanesManager>()));
            application.Run(window);
        }

        /// <summary>
        /// Shows a view model in the view that the program registered for it.
        /// </summary>
        static void Show(string title, object viewModel)
        {
            s_Screens.Items.Add(new TabItem { Header = title, Content = ViewFactories.CreateView(viewModel) });
        }
    }
}
