// Stands in for the CAD host program: it starts the parts the way the host does (Module1 of MCCore),
// shows each screen with its view model over the host stand-in's models (stubs/Cnc), and no more.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using BridaNix.ViewModels.PlanesManager;
using Cnc.PlanesManager.Observable;
using CncHost;
using ManagedUI.Shared;
using MCCore.UI.Planes;
using MCCore.UI.PlanesManager;
using MCCore.ViewModels;

namespace Host
{
    public static class Program
    {
        static readonly TabControl s_Screens = new TabControl();

        [STAThread]
        public static unsafe void Main()
        {
            Application application = new Application();
            string files = Path.Combine(Path.GetTempPath(), "Host");
            Show("Zip To Go", new ZipToGoWizardManagerViewModel(new NativeWizardManagerHandle(ZipToGoWizardManager.Create("Create", Path.Combine(files, "ZipToGo.zip"), Path.Combine(files, "ZipToGo")).As<IZipToGoWizardManager>())));
            FileMigrator.PickFolder = folder => { var dialog = new Microsoft.Win32.OpenFolderDialog { InitialDirectory = folder }; return dialog.ShowDialog() == true ? dialog.FolderName : null; };
            Show("File Migrator", new FileMigratorViewModel(FileMigrator.Create(Path.Combine(files, "Versions"), Path.Combine(files, "Migrated")).As<IFileMigrator>()));
            Window window = new Window { Title = "Host", Width = 1000, Height = 700, Content = s_Screens };
            // No view model: the views as Module1.CreatePlaneCreate(Relative)ManagerView makes them.
            s_Screens.Items.Add(new TabItem { Header = "Plane Create", Content = new PlaneCreateManagerView() });
            s_Screens.Items.Add(new TabItem { Header = "Plane Create Relative", Content = new PlaneCreateRelativeManagerView() });
            Show("Plane Rotate Incremental", new PlaneRotateIncrementalManagerViewModel(PlaneRotateIncrementalModel.Create(PlaneRotateIncrementalModel.Plane("Top")).As<IPlaneRotateIncrementalManager>()));
            Show("My Dorriria", new MCCore.ViewModels.MyDorriria.MyDorririaManagerViewModel(CncHost.MyDorririaModel.Create().As<IMyDorririaManager>()));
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
