/*
 * Code-behind for the incremental plane rotation view. Its constructor only loads the XAML markup
 * by calling InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for PlaneRotateIncrementalManagerView.xaml
    /// </summary>
    public partial class PlaneRotateIncrementalManagerView : UserControl
    {
        public PlaneRotateIncrementalManagerView()
        {
            InitializeComponent();
        }
    }
}
