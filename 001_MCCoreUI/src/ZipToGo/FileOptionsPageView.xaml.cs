/*
 * Wizard page for file options; its layout and bindings come from XAML, and the code-behind only
 * loads them.
 */
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.ZipToGo
{
    /// <summary>
    /// Interaction logic for FileOptionsPageView.xaml
    /// </summary>
    public partial class FileOptionsPageView : ActiproSoftware.Windows.Controls.Wizard.WizardPage
    {
        public FileOptionsPageView()
        {
            InitializeComponent();
        }
    }
}
