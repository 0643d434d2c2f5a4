using System.Windows.Controls;

namespace MCCore.UI.GraphicsOverlay
{
    /// <summary>
    /// Interaction logic for GviewOverlayPanelView.xaml
    /// </summary>
    public partial class GviewOverlayPanelView : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the arrow and flip buttons around the view cube's room.
        /// </summary>
        public GviewOverlayPanelView()
        {
            this.InitializeComponent();
        }
    }
}
