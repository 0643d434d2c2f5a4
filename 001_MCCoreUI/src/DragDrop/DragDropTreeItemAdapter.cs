using ActiproSoftware.Windows.Controls.Grids;
using System.Windows;

namespace ManagedUI.Shared.DragDrop
{
    /// <summary>
    /// Base of the tree adapters whose items are moved by dragging: a drag hovering over an item
    /// that can hold others opens it, so the dragged items can be dropped inside it.
    /// </summary>
    public class DragDropTreeItemAdapter : TreeListBoxItemAdapter
    {
        public override TreeItemExpandability OnDragHover(DragEventArgs e, TreeListBox targetControl, object targetItem)
        {
            return CanHaveChildren(targetControl, targetItem) ? TreeItemExpandability.Enabled : TreeItemExpandability.Collapsed;
        }
    }
}
