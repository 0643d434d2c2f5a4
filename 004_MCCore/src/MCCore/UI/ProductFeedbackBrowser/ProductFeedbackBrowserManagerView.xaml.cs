/*
 * Code-behind for the product feedback browser view, which only loads its markup.
 */
using System.Windows.Controls;

namespace MCCore.UI.ProductFeedbackBrowser
{
    public partial class ProductFeedbackBrowserManagerView : UserControl
    {
        public ProductFeedbackBrowserManagerView()
        {
            InitializeComponent();
        }
    }
}
