/*
 * Code-behind for a wizard page that only loads its XAML markup.
 */
using ActiproSoftware.Windows.Controls.Wizard;

namespace MCCore.UI.Migration
{
  public partial class FileLocationsPageView : WizardPage
  {
    public FileLocationsPageView()
    {
      this.InitializeComponent();
    }
  }
}
