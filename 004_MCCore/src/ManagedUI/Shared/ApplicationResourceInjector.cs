using System;
using System.Windows;

namespace ManagedUI.Shared
{
    /// <summary>
    /// Adds resource dictionaries to the running application's resources.
    /// </summary>
    public static class ApplicationResourceInjector
    {
        /// <summary>
        /// Merges the dictionary at source into the application's resources. Without a WPF
        /// Application nothing is merged.
        /// </summary>
        public static void InjectResourceDictionary(Uri source)
        {
            Application application = Application.Current;
            if (application != null)
            {
                application.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = source });
            }
        }
    }
}
