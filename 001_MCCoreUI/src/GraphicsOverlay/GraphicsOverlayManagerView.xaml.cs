using System.Windows.Controls;

namespace MCCore.UI.GraphicsOverlay
{
    /// <summary>
    /// Interaction logic for GraphicsOverlayManagerView.xaml
    /// </summary>
    public partial class GraphicsOverlayManagerView : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the overlay's selection buttons: the selection modes, invert,
        /// last, end and clear, the temporary center point and the auto cursor's.
        /// </summary>
        public GraphicsOverlayManagerView()
        {
            this.InitializeComponent();
        }
    }
}
