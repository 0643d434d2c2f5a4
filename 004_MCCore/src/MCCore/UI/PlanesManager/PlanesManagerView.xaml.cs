/*
 * Code-behind for the planes manager view. Its constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for PlanesManagerView.xaml
    /// </summary>
    public partial class PlanesManagerView : UserControl
    {
        public PlanesManagerView()
        {
            InitializeComponent();
        }
    }
}
