using MCCore.UI.Migration.Properties;
using Microsoft.Extensions.Logging;
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.Migration
{
    /// <summary>
    /// Interaction logic for FileMigratorView.xaml
    /// </summary>
    public partial class FileMigratorView : UserControl
    {
        /// <summary>
        /// <see cref="FileMigratorView"/>
        /// </summary>
        public FileMigratorView()
        {
            // Loads the XAML; without this call CreateView throws for this view.
            InitializeComponent();
        }
    }
}
