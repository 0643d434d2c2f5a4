/*
 * Code-behind for a WPF user control that adds no logic; its constructor only loads the
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for PlaneCreateRelativeManagerView.xaml
    /// </summary>
    public partial class PlaneCreateRelativeManagerView : UserControl
    {
        public PlaneCreateRelativeManagerView()
        {
            this.InitializeComponent();
        }
    }
}
