// Stands in for the CAD host: the splash screen manager. It shows one splash screen at a time over
// the graphics window, at that screen's size, and notes whether the user cancelled it.
using System.Collections.Generic;

namespace CncHost
{
    public class SplashScreenManagerModel : HostObject
    {
        /// <summary>
        /// The size of each splash screen the host has.
        /// </summary>
        static readonly Dictionary<string, (double Width, double Height)> s_Sizes = new Dictionary<string, (double Width, double Height)>
        {
            ["Welcome"] = (900, 600),
            ["Demo"] = (640, 400),
        };

        public static SplashScreenManagerModel Create()
        {
            var model = new SplashScreenManagerModel();
            model.Set("SplashScreen", null);
            model.Set("Width", 0.0);
            model.Set("Height", 0.0);
            model.Set("Canceled", false);
            model.Define("SetSplashScreen", name =>
            {
                (double width, double height) = s_Sizes[(string)name];
                model.Set("SplashScreen", name);
                model.Set("Width", width);
                model.Set("Height", height);
                model.Set("Canceled", false);
            });
            return model;
        }
    }
}
