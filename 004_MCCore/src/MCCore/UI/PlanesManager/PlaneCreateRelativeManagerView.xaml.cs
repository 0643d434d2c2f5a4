/*
 * Code-behind for the relative plane creation view. Its constructor only loads the XAML markup by
 * calling InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for PlaneCreateRelativeManagerView.xaml
    /// </summary>
    public partial class PlaneCreateRelativeManagerView : UserControl
    {
        public PlaneCreateRelativeManagerView()
        {
            InitializeComponent();
        }
    }
}
