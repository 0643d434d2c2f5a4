using System.Windows.Controls;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for SortView.xaml
    /// </summary>
    public partial class SortView : UserControl
    {
        /// <summary>
        /// Child prefix and suffix editor; each box turns read-only while its lock flag is set.
        /// </summary>
        public SortView()
        {
            InitializeComponent();
        }
    }
}
