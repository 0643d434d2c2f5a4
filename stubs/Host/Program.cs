// Stands in for the CAD host program: it starts the parts the way the host does (Module1 of MCCore),
// shows each screen with its view model over the host stand-in's models (stubs/Cnc), and no more.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Host
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            TabControl screens = new TabControl();
            Window window = new Window { Title = "Host", Width = 1000, Height = 700, Content = screens };
            application.Run(window);
        }
    }
}
