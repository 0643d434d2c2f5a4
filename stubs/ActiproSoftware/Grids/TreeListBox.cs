// Stands in for the third-party WPF control suite (namespace ActiproSoftware.Windows.Controls.Grids):
// the tree list box of MCCore.UI's planes and levels trees and their filter popups. Written from its
// callers: it shows RootItem's descendants as indented rows, asks its ItemAdapter about every item
// and follows the items' change notices.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ActiproSoftware.Windows.Data.Filtering;

namespace ActiproSoftware.Windows.Controls.Grids
{
    /// <summary>
    /// The item of <see cref="TreeListBox.ItemDefaultActionExecuting"/>; setting Cancel stops the
    /// default action (opening or closing the row, or editing it).
    /// </summary>
    public class TreeListBoxItemEventArgs : EventArgs
    {
        public TreeListBoxItemEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A list of the visible rows of a tree: the descendants of <see cref="RootItem"/> (not the root
    /// itself) that pass the adapter's filter, each under its open parent. Selection, expansion and
    /// editing are the items' own, read and written through <see cref="ItemAdapter"/>.
    /// </summary>
    public class TreeListBox : ListBox
    {
        public static readonly DependencyProperty ItemAdapterProperty = DependencyProperty.Register(
            nameof(ItemAdapter), typeof(TreeListBoxItemAdapter), typeof(TreeListBox), new PropertyMetadata(null, OnTreeChanged));

        public static readonly DependencyProperty RootItemProperty = DependencyProperty.Register(
            nameof(RootItem), typeof(object), typeof(TreeListBox), new PropertyMetadata(null, OnTreeChanged));

        public static readonly DependencyProperty DataFilterProperty = DependencyProperty.Register(
            nameof(DataFilter), typeof(IDataFilter), typeof(TreeListBox), new PropertyMetadata(null, OnDataFilterChanged));

        private const double IndentSize = 16;
        private static readonly TreeListBoxItemAdapter DefaultAdapter = new TreeListBoxItemAdapter();

        private readonly ObservableCollection<object> rows = new ObservableCollection<object>();
        private readonly Dictionary<object, int> depths = new Dictionary<object, int>();
        private HashSet<object> watched = new HashSet<object>();
        private bool refreshPending;
        private bool updating;

        public TreeListBox()
        {
            ItemsSource = rows;
            SelectionMode = SelectionMode.Extended;
            IsTextSearchEnabled = false;
            Loaded += (sender, e) => RequestRefresh();
            Unloaded += (sender, e) => Watch(new HashSet<object>());
        }

        /// <summary>
        /// Raised before the default action of a row (a double-click) runs.
        /// </summary>
        public event EventHandler<TreeListBoxItemEventArgs> ItemDefaultActionExecuting;

        public TreeListBoxItemAdapter ItemAdapter
        {
            get { return (TreeListBoxItemAdapter)GetValue(ItemAdapterProperty); }
            set { SetValue(ItemAdapterProperty, value); }
        }

        public object RootItem
        {
            get { return GetValue(RootItemProperty); }
            set { SetValue(RootItemProperty, value); }
        }

        /// <summary>
        /// The filter that the base adapter applies to each item; a change of the filter filters again.
        /// </summary>
        public IDataFilter DataFilter
        {
            get { return (IDataFilter)GetValue(DataFilterProperty); }
            set { SetValue(DataFilterProperty, value); }
        }

        private TreeListBoxItemAdapter Adapter => ItemAdapter ?? DefaultAdapter;

        protected override DependencyObject GetContainerForItemOverride() => new TreeListBoxItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeListBoxItem;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            UpdateContainer((TreeListBoxItem)element, item);
        }

        private static void OnTreeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((TreeListBox)d).RequestRefresh();

        private static void OnDataFilterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tree = (TreeListBox)d;
            if (e.OldValue is IDataFilter oldFilter) { oldFilter.FilterChanged -= tree.OnFilterChanged; }
            if (e.NewValue is IDataFilter newFilter) { newFilter.FilterChanged += tree.OnFilterChanged; }
            tree.RequestRefresh();
        }

        private void OnFilterChanged(object sender, EventArgs e) => RequestRefresh();

        /// <summary>
        /// Rows are rebuilt once per burst of changes, after the changes are done.
        /// </summary>
        private void RequestRefresh()
        {
            if (refreshPending) { return; }
            refreshPending = true;
            Dispatcher.BeginInvoke(DispatcherPriority.DataBind, new Action(Refresh));
        }

        private void Refresh()
        {
            refreshPending = false;
            var list = new List<object>();
            var seen = new HashSet<object>();
            depths.Clear();
            if (RootItem != null)
            {
                seen.Add(RootItem);
                IEnumerable children = Adapter.GetChildren(this, RootItem);
                if (children != null)
                {
                    seen.Add(children);
                    foreach (object child in children) { Visit(child, 0, true, list, seen); }
                }
            }
            Watch(seen);

            updating = true;
            try
            {
                // Rows that stay keep their containers and selection; the others are removed or
                // inserted in place.
                var keep = new HashSet<object>(list);
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    if (!keep.Contains(rows[i])) { rows.RemoveAt(i); }
                }
                for (int i = 0; i < list.Count; i++)
                {
                    if (i < rows.Count && Equals(rows[i], list[i])) { continue; }
                    int at = rows.IndexOf(list[i]);
                    if (at > i) { rows.Move(at, i); } else { rows.Insert(i, list[i]); }
                }
                foreach (object item in rows)
                {
                    if (ItemContainerGenerator.ContainerFromItem(item) is TreeListBoxItem container) { UpdateContainer(container, item); }
                    SyncSelection(item);
                }
            }
            finally
            {
                updating = false;
            }
        }

        /// <summary>
        /// Adds the item's row (when shown) and its open descendants' rows; returns whether the item
        /// passes the filter.
        /// </summary>
        private bool Visit(object item, int depth, bool shown, List<object> list, HashSet<object> seen)
        {
            TreeListBoxItemAdapter adapter = Adapter;
            DataFilterResult result = adapter.Filter(this, item);
            if (result == DataFilterResult.Excluded || result == DataFilterResult.ExcludedWithDescendents) { return false; }

            seen.Add(item);
            int at = list.Count;
            if (shown)
            {
                list.Add(item);
                depths[item] = depth;
            }
            bool canHaveChildren = adapter.CanHaveChildren(this, item);
            bool expanded = canHaveChildren && adapter.GetIsExpanded(this, item);
            bool anyChildShown = false;
            if (canHaveChildren && (expanded || result == DataFilterResult.Recurse))
            {
                IEnumerable children = adapter.GetChildren(this, item);
                if (children != null)
                {
                    seen.Add(children);
                    foreach (object child in children) { anyChildShown |= Visit(child, depth + 1, shown && expanded, list, seen); }
                }
            }
            if (result == DataFilterResult.Recurse && !anyChildShown)
            {
                list.RemoveRange(at, list.Count - at);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the change notices of the items and child lists reached by the last refresh.
        /// </summary>
        private void Watch(HashSet<object> reached)
        {
            foreach (object old in watched)
            {
                if (reached.Contains(old)) { continue; }
                if (old is INotifyPropertyChanged item) { item.PropertyChanged -= OnItemPropertyChanged; }
                if (old is INotifyCollectionChanged list) { list.CollectionChanged -= OnChildrenChanged; }
            }
            foreach (object added in reached)
            {
                if (watched.Contains(added)) { continue; }
                if (added is INotifyPropertyChanged item) { item.PropertyChanged += OnItemPropertyChanged; }
                if (added is INotifyCollectionChanged list) { list.CollectionChanged += OnChildrenChanged; }
            }
            watched = reached;
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e) => RequestRefresh();

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TreeListBoxItemAdapter adapter = Adapter;
            string name = e.PropertyName;
            if (string.IsNullOrEmpty(name) || name == adapter.ChildrenPath || name == adapter.IsExpandedPath || name == adapter.IsLoadingPath)
            {
                RequestRefresh();
            }
            else if (!updating && (name == adapter.IsSelectedPath || name == adapter.IsSelectablePath) && rows.Contains(sender))
            {
                updating = true;
                try
                {
                    if (ItemContainerGenerator.ContainerFromItem(sender) is TreeListBoxItem container) { UpdateContainer(container, sender); }
                    SyncSelection(sender);
                }
                finally
                {
                    updating = false;
                }
            }
        }

        private void UpdateContainer(TreeListBoxItem container, object item)
        {
            TreeListBoxItemAdapter adapter = Adapter;
            bool wasUpdating = updating;
            updating = true;
            try
            {
                container.Indent = (depths.TryGetValue(item, out int depth) ? depth : 0) * IndentSize;
                container.CanHaveChildren = adapter.CanHaveChildren(this, item);
                container.IsExpanded = container.CanHaveChildren && adapter.GetIsExpanded(this, item);
                container.IsSelectable = adapter.GetIsSelectable(this, item);
            }
            finally
            {
                updating = wasUpdating;
            }
        }

        /// <summary>Makes the row's selection the item's own (called while updating).</summary>
        private void SyncSelection(object item)
        {
            bool selected = Adapter.GetIsSelectable(this, item) && Adapter.GetIsSelected(this, item);
            if (selected != SelectedItems.Contains(item))
            {
                if (selected) { SelectedItems.Add(item); } else { SelectedItems.Remove(item); }
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!updating)
            {
                TreeListBoxItemAdapter adapter = Adapter;
                var refused = new List<object>();
                updating = true;
                try
                {
                    foreach (object item in e.RemovedItems)
                    {
                        if (adapter.GetIsEditing(this, item)) { adapter.SetIsEditing(this, item, false); }
                        adapter.SetIsSelected(this, item, false);
                    }
                    foreach (object item in e.AddedItems)
                    {
                        if (adapter.GetIsSelectable(this, item)) { adapter.SetIsSelected(this, item, true); } else { refused.Add(item); }
                    }
                }
                finally
                {
                    updating = false;
                }
                if (refused.Count > 0)
                {
                    // An item that may not be selected is taken off again once this change is done.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        updating = true;
                        try { foreach (object item in refused) { SelectedItems.Remove(item); } }
                        finally { updating = false; }
                    }));
                }
            }
            base.OnSelectionChanged(e);
        }

        internal void OnContainerExpandedChanged(TreeListBoxItem container, bool value)
        {
            if (updating) { return; }
            object item = ItemContainerGenerator.ItemFromContainer(container);
            if (item == DependencyProperty.UnsetValue) { return; }
            Adapter.SetIsExpanded(this, item, value);
            RequestRefresh();
        }

        /// <summary>
        /// A double-click on a row: unless a handler cancels it, opens or closes a row that
        /// can have children, else starts editing an editable one.
        /// </summary>
        internal void ExecuteDefaultAction(object item)
        {
            var args = new TreeListBoxItemEventArgs(item);
            ItemDefaultActionExecuting?.Invoke(this, args);
            if (args.Cancel) { return; }

            TreeListBoxItemAdapter adapter = Adapter;
            if (adapter.CanHaveChildren(this, item))
            {
                adapter.SetIsExpanded(this, item, !adapter.GetIsExpanded(this, item));
                RequestRefresh();
            }
            else if (adapter.GetIsEditable(this, item))
            {
                adapter.SetIsEditing(this, item, true);
            }
        }

        internal void OnItemDragOver(TreeListBoxItem container, DragEventArgs e)
        {
            object item = ItemContainerGenerator.ItemFromContainer(container);
            if (item == DependencyProperty.UnsetValue) { return; }
            TreeListBoxItemAdapter adapter = Adapter;
            if (adapter.OnDragHover(e, this, item) == TreeItemExpandability.Enabled &&
                adapter.CanHaveChildren(this, item) && !adapter.GetIsExpanded(this, item))
            {
                adapter.SetIsExpanded(this, item, true);
                RequestRefresh();
            }
        }

        /// <summary>
        /// F2 edits the selected row; keys typed into a text box (an in-place editor) are left to it.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            object item = SelectedItem;
            if (e.Key == Key.F2 && item != null && !(e.OriginalSource is TextBox) && Adapter.GetIsEditable(this, item))
            {
                Adapter.SetIsEditing(this, item, true);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// A row of a <see cref="TreeListBox"/>: indented by its depth, with a toggle that opens it
    /// when it can have children.
    /// </summary>
    public class TreeListBoxItem : ListBoxItem
    {
        public static readonly DependencyProperty IndentProperty = DependencyProperty.Register(
            nameof(Indent), typeof(double), typeof(TreeListBoxItem), new PropertyMetadata(0.0));

        public static readonly DependencyProperty CanHaveChildrenProperty = DependencyProperty.Register(
            nameof(CanHaveChildren), typeof(bool), typeof(TreeListBoxItem), new PropertyMetadata(false));

        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
            nameof(IsExpanded), typeof(bool), typeof(TreeListBoxItem),
            new PropertyMetadata(false, (d, e) => ((TreeListBoxItem)d).Owner?.OnContainerExpandedChanged((TreeListBoxItem)d, (bool)e.NewValue)));

        public static readonly DependencyProperty IsSelectableProperty = DependencyProperty.Register(
            nameof(IsSelectable), typeof(bool), typeof(TreeListBoxItem), new PropertyMetadata(true));

        static TreeListBoxItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeListBoxItem), new FrameworkPropertyMetadata(typeof(TreeListBoxItem)));
        }

        public double Indent
        {
            get { return (double)GetValue(IndentProperty); }
            set { SetValue(IndentProperty, value); }
        }

        public bool CanHaveChildren
        {
            get { return (bool)GetValue(CanHaveChildrenProperty); }
            set { SetValue(CanHaveChildrenProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public bool IsSelectable
        {
            get { return (bool)GetValue(IsSelectableProperty); }
            set { SetValue(IsSelectableProperty, value); }
        }

        private TreeListBox Owner => ItemsControl.ItemsControlFromItemContainer(this) as TreeListBox;

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // A row that may not be selected takes the click without being selected.
            if (!IsSelectable)
            {
                e.Handled = true;
                return;
            }
            base.OnMouseLeftButtonDown(e);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // A double-click on the toggle has already opened or closed the row.
            if (e.Handled || (e.OriginalSource is Visual source && GetTemplateChild("PART_Expander") is Visual expander && expander.IsAncestorOf(source)))
            {
                return;
            }
            TreeListBox owner = Owner;
            if (owner != null)
            {
                owner.ExecuteDefaultAction(owner.ItemContainerGenerator.ItemFromContainer(this));
                e.Handled = true;
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            Owner?.OnItemDragOver(this, e);
        }
    }
}
