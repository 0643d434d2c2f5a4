/*
 * Tree view control for planes whose layout comes from XAML; its only code vetoes each tree item's
 * default action.
 */
using MCCore.ViewModels;
using MCCore.ViewModels.Data;
using System.Windows;
using UserControl = System.Windows.Controls.UserControl;

namespace MCCore.UI.PlanesManager
{
    public partial class PlanesManagerTreeView : UserControl
    {
        public PlanesManagerTreeView()
        {
            this.InitializeComponent();
        }

        private void OnPlaneTreeListBoxItemDefaultActionExecuting(object sender, ActiproSoftware.Windows.Controls.Grids.TreeListBoxItemEventArgs e)
        {
            // Setting Cancel suppresses the default action of every item.
            e.Cancel = true;
        }
    }
}
