/*
 * User control that hosts the ZipToGo wizard; its content is defined entirely in XAML.
 */
using System.Windows.Controls;

namespace MCCore.UI.ZipToGo
{
    /// <summary>
    /// Interaction logic for ZipToGoWizardManagerView.xaml
    /// </summary>
    public partial class ZipToGoWizardManagerView : UserControl
    {
        public ZipToGoWizardManagerView()
        {
            InitializeComponent();
        }
    }
}
