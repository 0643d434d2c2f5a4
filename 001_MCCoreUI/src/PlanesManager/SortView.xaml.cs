using System.Windows.Controls;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for SortView.xaml
    /// </summary>
    public partial class SortView : UserControl
    {
        /// <summary>
        /// The sort popup: the keys and the direction the planes are ordered by.
        /// </summary>
        public SortView()
        {
            InitializeComponent();
        }
    }
}
