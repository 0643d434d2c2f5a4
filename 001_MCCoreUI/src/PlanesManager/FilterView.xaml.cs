/*
 * Code-behind whose constructor only loads the XAML-defined view.
 */
using System.Windows.Controls;

namespace MCCore.UI.PlanesManager;

public partial class FilterView : UserControl
{
    public FilterView()
    {
        InitializeComponent();
    }
}
