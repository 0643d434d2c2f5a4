using System.Windows.Controls;

namespace MCCore.UI.ToolpathDefaults
{
    /// <summary>
    /// Interaction logic for OperationLibraryView.xaml
    /// </summary>
    public partial class OperationLibraryView : UserControl
    {
        /// <summary>
        /// Only loads the XAML, which holds the custom defaults library text box.
        /// </summary>
        public OperationLibraryView()
        {
            InitializeComponent();
        }
    }
}
