/*
 * Code-behind for a control whose whole content is defined in its XAML; the constructor only loads
 * that markup.
 */
using System.Windows.Controls;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for AccountLinkingErrorView.xaml
    /// </summary>
    public partial class AccountLinkingErrorView : UserControl
    {
        #region Constructor

        public AccountLinkingErrorView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
