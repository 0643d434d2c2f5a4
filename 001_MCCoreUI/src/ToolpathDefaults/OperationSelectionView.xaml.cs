using System.Windows.Controls;

namespace MCCore.UI.ToolpathDefaults
{
    /// <summary>
    /// Interaction logic for OperationSelectionView.xaml
    /// </summary>
    public partial class OperationSelectionView : UserControl
    {
        /// <summary>
        /// Only loads the XAML with the group combo boxes, operations grid and add toggle.
        /// </summary>
        public OperationSelectionView()
        {
            InitializeComponent();
        }
    }
}
