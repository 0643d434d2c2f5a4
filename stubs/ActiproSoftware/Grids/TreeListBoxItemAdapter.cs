// Stands in for the third-party WPF control suite (namespace ActiproSoftware.Windows.Controls.Grids):
// the item adapter that a TreeListBox asks about its items. Written from the adapters of MCCore.UI
// that derive from it.
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using ActiproSoftware.Windows.Data.Filtering;

namespace ActiproSoftware.Windows.Controls.Grids
{
    /// <summary>
    /// Whether a row that a drag hovers over opens to show its children.
    /// </summary>
    public enum TreeItemExpandability
    {
        Enabled,
        Collapsed,
    }

    /// <summary>
    /// Tells a <see cref="TreeListBox"/> what its items hold: children, expansion, selection,
    /// editing, search text and filtering. The *Path properties name the items' properties: the
    /// base members read and write them, and the tree takes a change notice of one of them as a
    /// change of that state. Derived adapters override the members to read the items directly.
    /// </summary>
    public class TreeListBoxItemAdapter
    {
        public string ChildrenPath { get; set; }
        public string IsEditingPath { get; set; }
        public string IsExpandedPath { get; set; }
        public string IsLoadingPath { get; set; }
        public string IsSelectablePath { get; set; }
        public string IsSelectedPath { get; set; }

        public virtual bool CanHaveChildren(TreeListBox ownerControl, object item) => GetPathValue(item, ChildrenPath) is IEnumerable;

        public virtual IEnumerable GetChildren(TreeListBox ownerControl, object item) => GetPathValue(item, ChildrenPath) as IEnumerable;

        /// <summary>The item's search text, as the adapters of MCCore.UI give it; the tree does not ask for it.</summary>
        public virtual string GetSearchText(TreeListBox ownerControl, object item) => System.Convert.ToString(item, CultureInfo.CurrentCulture) ?? string.Empty;

        public virtual bool GetIsExpanded(TreeListBox ownerControl, object item) => GetPathValue(item, IsExpandedPath) is true;

        public virtual void SetIsExpanded(TreeListBox ownerControl, object item, bool value) => SetPathValue(item, IsExpandedPath, value);

        public virtual bool GetIsSelectable(TreeListBox ownerControl, object item) => string.IsNullOrEmpty(IsSelectablePath) || GetPathValue(item, IsSelectablePath) is true;

        public virtual bool GetIsSelected(TreeListBox ownerControl, object item) => GetPathValue(item, IsSelectedPath) is true;

        public virtual void SetIsSelected(TreeListBox ownerControl, object item, bool value) => SetPathValue(item, IsSelectedPath, value);

        /// <summary>An item is editable where it has a writable editing state.</summary>
        public virtual bool GetIsEditable(TreeListBox ownerControl, object item) => FindPath(item, IsEditingPath) is { IsReadOnly: false };

        public virtual bool GetIsEditing(TreeListBox ownerControl, object item) => GetPathValue(item, IsEditingPath) is true;

        public virtual void SetIsEditing(TreeListBox ownerControl, object item, bool value) => SetPathValue(item, IsEditingPath, value);

        /// <summary>The tree's own <see cref="TreeListBox.DataFilter"/> decides; with none, every item is included.</summary>
        public virtual DataFilterResult Filter(TreeListBox ownerControl, object item) => ownerControl.DataFilter?.Filter(item, ownerControl) ?? DataFilterResult.Included;

        /// <summary>Asked while a drag hovers over a row: Enabled opens the row.</summary>
        public virtual TreeItemExpandability OnDragHover(DragEventArgs e, TreeListBox targetControl, object targetItem) => TreeItemExpandability.Collapsed;

        private static PropertyDescriptor FindPath(object item, string path)
        {
            return item == null || string.IsNullOrEmpty(path) ? null : TypeDescriptor.GetProperties(item)[path];
        }

        private static object GetPathValue(object item, string path) => FindPath(item, path)?.GetValue(item);

        private static void SetPathValue(object item, string path, object value)
        {
            PropertyDescriptor property = FindPath(item, path);
            if (property != null && !property.IsReadOnly) { property.SetValue(item, value); }
        }
    }
}
