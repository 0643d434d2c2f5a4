/*
 * Code-behind for a control whose look lives entirely in its XAML; construction only loads that
 * markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for AccountLinkingLinkedView.xaml
    /// </summary>
    public partial class AccountLinkingLinkedView : UserControl
    {
        #region Constructor

        public AccountLinkingLinkedView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
