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
        /// Not-linked screen; it shows the user's email and machine ID from its data context.
        /// </summary>
        public AccountLinkingNotLinkedView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
