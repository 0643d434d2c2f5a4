using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.Planes
{
    public partial class PlaneCreateManagerView : UserControl
    {

        #region Constructor

        /// <summary>
        /// The view holds no logic of its own; it only creates the controls declared in the XAML.
        /// </summary>
        public PlaneCreateManagerView()
        {
            // This builds the XAML tree and assigns the named control fields. Until it returns,
            // fields such as NameEvaluatorBox and PlaneNamesListBox are null, so any setup
            // touching them must come after this call.
            InitializeComponent();
        }

        #endregion
    }
}
