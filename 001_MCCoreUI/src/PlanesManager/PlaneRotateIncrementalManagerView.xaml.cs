/*
 * Code-behind for a WPF user control with no logic of its own; the constructor only builds its
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for PlaneRotateIncrementalManagerView.xaml
    /// </summary>
    public partial class PlaneRotateIncrementalManagerView : UserControl
    {
        public PlaneRotateIncrementalManagerView()
        {
            this.InitializeComponent();
        }
    }
}
