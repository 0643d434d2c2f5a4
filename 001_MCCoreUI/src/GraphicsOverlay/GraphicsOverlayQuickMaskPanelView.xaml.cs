using System.Windows.Controls;

namespace MCCore.UI.GraphicsOverlay
{
    /// <summary>
    /// Interaction logic for GraphicsOverlayQuickMaskPanelView.xaml
    /// </summary>
    public partial class GraphicsOverlayQuickMaskPanelView : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the quick-mask buttons: select all and select only of each
        /// mask, the clear buttons.
        /// </summary>
        public GraphicsOverlayQuickMaskPanelView()
        {
            this.InitializeComponent();
        }
    }
}
