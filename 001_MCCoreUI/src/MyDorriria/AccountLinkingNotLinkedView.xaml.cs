using System.Windows.Controls;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for AccountLinkingNotLinkedView.xaml
    /// </summary>
    public partial class AccountLinkingNotLinkedView : UserControl
    {
        #region Constructor

        /// <summary>
        /// Not-linked screen; it binds EmailAddress directly, not through User as the other screens
        /// do.
        /// </summary>
        public AccountLinkingNotLinkedView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
