using System.Windows.Controls;
using MCCore.ViewModels;

namespace MCCore.UI.ToolpathDefaults
{
    /// <summary>
    /// Interaction logic for OperationSelectionView.xaml
    /// </summary>
    public partial class OperationSelectionView : UserControl
    {
        /// <summary>
        /// Loads the XAML with the group combo boxes, operations grid and add toggle, and tells the
        /// host when the operations list, and a cell of it, gets and loses the focus.
        /// </summary>
        public OperationSelectionView()
        {
            InitializeComponent();
            OperationsDataGrid.IsKeyboardFocusWithinChanged += (sender, e) =>
            {
                if (OperationsDataGrid.DataContext is ToolpathDefaultsToolpathGroupViewModel group)
                {
                    ((bool)e.NewValue ? group.OperationsListGotFocusCommand : group.OperationsListLostFocusCommand)?.Execute(null);
                }
            };
            OperationsDataGrid.GotFocus += (sender, e) => (((e.OriginalSource as DataGridCell)?.DataContext as ToolpathDefaultsOperationReferenceViewModel)?.DataGridCellGotFocusCommand)?.Execute(null);
            OperationsDataGrid.LostFocus += (sender, e) => (((e.OriginalSource as DataGridCell)?.DataContext as ToolpathDefaultsOperationReferenceViewModel)?.DataGridCellLostFocusCommand)?.Execute(null);
        }
    }
}
