using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.ZipToGo
{
    /// <summary>
    /// Interaction logic for ZipToGoWizardManagerView.xaml
    /// </summary>
    public partial class ZipToGoWizardManagerView : UserControl
    {
        /// <summary>
        /// <see cref="ZipToGoWizardManagerView"/>
        /// </summary>
        public ZipToGoWizardManagerView()
        {
            // Loads the XAML content, which CreateView checks before handing the view out.
            InitializeComponent();
        }
    }
}
