using System.Windows;
using System.Windows.Controls;

namespace ManagedUI.Shared
{
    /// <summary>
    /// Interaction logic for FunctionPanelView.xaml.
    /// </summary>
    public partial class FunctionPanelView : UserControl, IButtonHost
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionPanelView"/> class.
        /// </summary>
        public FunctionPanelView()
        {
            // Loads the XAML. CreateView verifies this ran and throws otherwise.
            InitializeComponent();
        }
    }
}
