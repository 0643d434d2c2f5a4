/*
 * Code-behind for a header control whose layout is all in XAML; the constructor just loads it.
 */
using System.Windows.Controls;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for HeaderView.xaml
    /// </summary>
    public partial class HeaderView : UserControl
    {
        #region Constructor

        public HeaderView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
