using System.Windows.Controls;

namespace MCCore.UI.ProductFeedbackBrowser
{
    /// <summary>
    /// Interaction logic for ProductFeedbackBrowserManagerView.xaml
    /// </summary>
    public partial class ProductFeedbackBrowserManagerView : UserControl
    {
        public ProductFeedbackBrowserManagerView()
        {
            // Loads the XAML-defined layout for this view.
            InitializeComponent();
        }
    }
}
