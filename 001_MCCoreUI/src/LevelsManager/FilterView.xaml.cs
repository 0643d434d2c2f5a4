using ActiproSoftware.Windows.Controls.Grids;
using System.Windows.Controls;

namespace MCCore.UI.LevelsManager;

/// <summary>
/// Interaction logic for FilterView.xaml.
/// </summary>
public partial class FilterView : UserControl
{
  public FilterView()
  {
    // Creates the view and its FilterTreeListBox from markup.
    InitializeComponent();
  }
}
