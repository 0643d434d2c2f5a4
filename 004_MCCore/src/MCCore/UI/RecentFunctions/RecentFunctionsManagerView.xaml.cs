using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.RecentFunctions
{
    /// <summary>
    /// Interaction logic for RecentFunctionsManagerView.xaml
    /// </summary>
    public partial class RecentFunctionsManagerView : UserControl
    {
        /// <summary>
        /// <see cref="RecentFunctionsManagerView"/>
        /// </summary>
        public RecentFunctionsManagerView()
        {
            // Must stay. CreateView rejects views whose XAML content was never loaded.
            InitializeComponent();
        }
    }
}
