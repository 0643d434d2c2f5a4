/*
 * Code-behind for a control defined wholly in its XAML markup; the constructor does nothing beyond
 * loading it via InitializeComponent.
 */
using System.Windows.Controls;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for AccountLinkingSuccessView.xaml
    /// </summary>
    public partial class AccountLinkingSuccessView : UserControl
    {
        #region Constructor

        public AccountLinkingSuccessView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
