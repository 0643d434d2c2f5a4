/*
 * Code-behind for the plane creation view. Its constructor only loads its XAML markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using ManagedUI.Controllers;

namespace MCCore.UI.Planes
{
    /// <summary>
    /// Interaction logic for PlaneCreateManagerView.xaml
    /// </summary>
    public partial class PlaneCreateManagerView : UserControl
    {
        public PlaneCreateManagerView()
        {
            InitializeComponent();
        }
    }
}
