using ActiproSoftware.Windows.Controls.Wizard;

namespace MCCore.UI.Migration;

/// <summary>
/// Interaction logic for WelcomePageView.xaml: the File Migrator wizard's first page.
/// </summary>
public partial class WelcomePageView : WizardPage
{
  public WelcomePageView()
  {
    InitializeComponent();
  }
}
