using ActiproSoftware.Windows.Controls.Wizard;

namespace MCCore.UI.Migration;

/// <summary>
/// Interaction logic for FinishPageView.xaml.
/// </summary>
public partial class FinishPageView : WizardPage
{
  public FinishPageView()
  {
    // Creates the finish page, which defines no content of its own.
    InitializeComponent();
  }
}
