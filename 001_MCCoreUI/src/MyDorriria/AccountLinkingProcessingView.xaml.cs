/*
 * Code-behind for a control defined wholly in its XAML markup; the constructor does nothing beyond
 * loading it via InitializeComponent.
 */
using System.Windows.Controls;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for AccountLinkingProcessingView.xaml
    /// </summary>
    public partial class AccountLinkingProcessingView : UserControl
    {
        #region Constructor

        public AccountLinkingProcessingView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
