using ActiproSoftware.Windows.Controls.Wizard;

namespace MCCore.UI.Migration;

/// <summary>
/// Interaction logic for FileTypesPageView.xaml.
/// </summary>
public partial class FileTypesPageView : WizardPage
{
  public FileTypesPageView()
  {
    // Creates the page and its empty FileTypeTree from markup.
    InitializeComponent();
  }
}
