/*
 * Code-behind whose only work is loading the control's XAML-defined content when constructed.
 */
using System.Windows.Controls;

namespace MCCore.UI.Migration;

public partial class FileMigratorView : UserControl
{
  public FileMigratorView()
  {
    InitializeComponent();
  }
}
