// Stands in for the third-party WPF control suite (namespace ActiproSoftware.Windows.Data.Filtering):
// the data filters that a tree list box applies to its items, which MCCore.UI's search filters
// derive from. Filters are Freezables so that a filter set on a control can bind to its DataContext
// (the search text, for one).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;

namespace ActiproSoftware.Windows.Data.Filtering
{
    /// <summary>
    /// What a filter decides for one item of a tree.
    /// </summary>
    public enum DataFilterResult
    {
        /// <summary>The item is shown; its descendants are filtered on their own.</summary>
        Included,
        /// <summary>The item is left out outright. A row can't be shown without its parent, so its
        /// descendants are not filtered and are left out with it.</summary>
        Excluded,
        /// <summary>The item and its whole subtree are left out.</summary>
        ExcludedWithDescendents,
        /// <summary>The item's own result is its descendants': it is shown only as the parent of a
        /// descendant that is shown.</summary>
        Recurse,
        /// <summary>The spelling some filters use for <see cref="Included"/>.</summary>
        Include = Included,
        /// <summary>The spelling some filters use for <see cref="Excluded"/>.</summary>
        Exclude = Excluded,
    }

    public interface IDataFilter
    {
        /// <summary>Raised when the filter's settings change, so that its users filter again.</summary>
        event EventHandler FilterChanged;

        DataFilterResult Filter(object item, object context);
    }

    public abstract class DataFilterBase : Freezable, IDataFilter
    {
        public event EventHandler FilterChanged;

        public abstract DataFilterResult Filter(object item, object context);

        protected void RaiseFilterChangedEvent() => FilterChanged?.Invoke(this, EventArgs.Empty);

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    /// <summary>
    /// Lets an item through only where every child filter does: the result is the strongest
    /// exclusion among the children's (Excluded over Recurse over Included). Every child is asked,
    /// so each sees every item. A change of any child is a change of the group.
    /// </summary>
    [ContentProperty(nameof(Children))]
    public class DataFilterGroup : DataFilterBase
    {
        private static readonly DependencyPropertyKey ChildrenPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(Children), typeof(FreezableCollection<DataFilterBase>), typeof(DataFilterGroup), new PropertyMetadata(null));

        private List<DataFilterBase> hooked = new List<DataFilterBase>();

        public DataFilterGroup()
        {
            var children = new FreezableCollection<DataFilterBase>();
            SetValue(ChildrenPropertyKey, children);
            ((INotifyCollectionChanged)children).CollectionChanged += OnChildrenChanged;
        }

        public FreezableCollection<DataFilterBase> Children => (FreezableCollection<DataFilterBase>)GetValue(ChildrenPropertyKey.DependencyProperty);

        public override DataFilterResult Filter(object item, object context)
        {
            DataFilterResult result = DataFilterResult.Included;
            foreach (IDataFilter child in Children)
            {
                DataFilterResult childResult = child.Filter(item, context);
                if (childResult == DataFilterResult.ExcludedWithDescendents ||
                    (childResult == DataFilterResult.Excluded && result != DataFilterResult.ExcludedWithDescendents) ||
                    (childResult == DataFilterResult.Recurse && result == DataFilterResult.Included))
                {
                    result = childResult;
                }
            }
            return result;
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (DataFilterBase child in hooked) { child.FilterChanged -= OnChildFilterChanged; }
            hooked = new List<DataFilterBase>(Children);
            foreach (DataFilterBase child in hooked) { child.FilterChanged += OnChildFilterChanged; }
            RaiseFilterChangedEvent();
        }

        private void OnChildFilterChanged(object sender, EventArgs e) => RaiseFilterChangedEvent();
    }

    /// <summary>
    /// A filter on an item's text: <see cref="Value"/> is the text looked for, and a change of it
    /// filters again.
    /// </summary>
    public abstract class StringFilterBase : DataFilterBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(string), typeof(StringFilterBase),
            new PropertyMetadata(null, (d, e) => ((StringFilterBase)d).RaiseFilterChangedEvent()));

        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>The result a filter gives an item whose text matches.</summary>
        public DataFilterResult IncludedFilterResult { get; set; } = DataFilterResult.Included;

        /// <summary>
        /// True when the text holds the filter value, ignoring case; an empty filter value matches
        /// any text.
        /// </summary>
        protected bool FilterByString(string text, string filterValue)
        {
            return string.IsNullOrEmpty(filterValue) ||
                   (text != null && text.IndexOf(filterValue, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
