/*
 * Code-behind for the recent functions view; constructing it only loads the content defined in its
 * XAML.
 */
using System.Windows.Controls;

namespace MCCore.UI.RecentFunctions
{
    /// <summary>
    /// Interaction logic for RecentFunctionsManagerView.xaml
    /// </summary>
    public partial class RecentFunctionsManagerView : UserControl
    {
        public RecentFunctionsManagerView()
        {
            InitializeComponent();
        }
    }
}
