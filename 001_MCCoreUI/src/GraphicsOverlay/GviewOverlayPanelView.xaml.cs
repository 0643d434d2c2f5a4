using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MCCore.ViewModels.GraphicsOverlay;

namespace MCCore.UI.GraphicsOverlay
{
    /// <summary>
    /// Interaction logic for GviewOverlayPanelView.xaml
    /// </summary>
    public partial class GviewOverlayPanelView : UserControl
    {
        /// <summary>
        /// The view model last handed the screen points, and those points.
        /// </summary>
        (GviewOverlayPanelViewModel, Point CubeCenter, Point GviewTextOrigin) m_Sent;

        /// <summary>
        /// InitializeComponent creates the arrow and flip buttons around the view cube's room. Once
        /// the panel is laid out on screen, the view model gets the view's DPI scale, and the host
        /// the screen points of the cube room's centre and of the Gview text's origin under it
        /// whenever they move.
        /// </summary>
        public GviewOverlayPanelView()
        {
            this.InitializeComponent();
            this.LayoutUpdated += (sender, e) =>
            {
                if (this.DataContext is GviewOverlayPanelViewModel viewModel && PresentationSource.FromVisual(this.CubeRoom) != null)
                {
                    viewModel.DpiScale = VisualTreeHelper.GetDpi(this).DpiScaleX;
                    var sent = (viewModel, CubeCenter: this.CubeRoom.PointToScreen(new Point(this.CubeRoom.ActualWidth / 2, this.CubeRoom.ActualHeight / 2)),
                        GviewTextOrigin: this.CubeRoom.PointToScreen(new Point(0, this.CubeRoom.ActualHeight)));
                    // LayoutUpdated follows every layout pass of the window: only moved points are sent.
                    if (!sent.Equals(m_Sent))
                    {
                        m_Sent = sent;
                        viewModel.ScreenCoordinatesUpdatedCommand?.Execute(new Dictionary<GviewOverlayPanelViewModel.ScreenCoordinate, Point>
                        {
                            [GviewOverlayPanelViewModel.ScreenCoordinate.CubeCenter] = sent.CubeCenter,
                            [GviewOverlayPanelViewModel.ScreenCoordinate.GviewTextOrigin] = sent.GviewTextOrigin,
                        });
                    }
                }
            };
        }
    }
}
