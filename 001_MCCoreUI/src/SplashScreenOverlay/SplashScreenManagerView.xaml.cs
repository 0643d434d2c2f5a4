using System.Windows.Controls;

namespace MCCore.UI.SplashScreenOverlay
{
    /// <summary>
    /// Interaction logic for SplashScreenManagerView.xaml
    /// </summary>
    public partial class SplashScreenManagerView : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the splash screen's panel and its Cancel button.
        /// </summary>
        public SplashScreenManagerView()
        {
            this.InitializeComponent();
        }
    }
}
