using ActiproSoftware.Windows.Controls.Wizard;

namespace MCCore.UI.Migration;

/// <summary>
/// Interaction logic for VersionsPageView.xaml.
/// </summary>
public partial class VersionsPageView : WizardPage
{
  public VersionsPageView()
  {
    // Creates the page and its empty VersionTree from markup.
    InitializeComponent();
  }
}
