using System.Windows.Controls;

namespace MCCore.UI.Planes
{
    /// <summary>
    /// Interaction logic for LinkPlaneSelectionView.xaml
    /// </summary>
    public partial class LinkPlaneSelectionView : UserControl
    {
        public LinkPlaneSelectionView()
        {
            // Loads the XAML-defined layout for this view.
            InitializeComponent();
        }
    }
}
