/*
 * Code-behind for a control whose whole content sits in its XAML; the constructor only loads that
 * markup.
 */
using System.Windows.Controls;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for SourcePlaneSelectionView.xaml
    /// </summary>
    public partial class SourcePlaneSelectionView : UserControl
    {
        #region Constructor

        public SourcePlaneSelectionView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
