using ActiproSoftware.Windows.Controls.Grids;
using ActiproSoftware.Windows.Controls;
using ActiproSoftware.Windows.Data.Filtering;
using MCCoreBase.ViewModels.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MCCore.UI.Common
{
    /// <summary>
    /// Provides a type-specific family of objects that use the actipro filtering engine to 
    /// filter tree elements.
    /// </summary>
    public class TreeItemDataFilterGroup : DataFilterGroup
    {
        /// <summary>
        /// Raises the <see cref="DataFilterBase.FilterChanged"/> event.
        /// </summary>
        public void RaiseFilterChangedEvent()
        {
            // The group raises its own event first, then each child's. Only TreeItemStringFilter
            // and TreeItemPropertyFilter children are raised; other child filter types are
            // skipped.
            base.RaiseFilterChangedEvent();

            foreach (IDataFilter child in this.Children)
            {
                (child as TreeItemStringFilter)?.RaiseFilterChangedEvent();
                (child as TreeItemPropertyFilter)?.RaiseFilterChangedEvent();
            }
        }
    }

    /// <summary>
    /// Provides a data filter on TreeItemViewModel based on 
    /// its SatisfiesFilter value.
    /// </summary>
    public class TreeItemPropertyFilter : DataFilterBase
    {
        /// <summary>
        /// Performs the filtering operation on the given item.
        /// </summary>
        /// <param name="item">One of the items from the data source.</param>
        /// <param name="context">The IDataFilterContext context passed in.</param>
        /// <returns>A <see cref="DataFilterResult"/> value indicating the filtering behavior for the target item and data source.</returns>
        public override DataFilterResult Filter(object item, object context) {
            var tree = item as TreeItemViewModel;
            if (tree != null) {
                // A null SatisfiesFilter counts as not satisfied and excludes the item.
                return tree.SatisfiesFilter.Value ?? false ? DataFilterResult.Include : DataFilterResult.Exclude;
            } else {
                // Items that are not TreeItemViewModel are always excluded.
                return DataFilterResult.Exclude;
            }
        }

        /// <summary>
        /// Raises the <see cref="DataFilterBase.FilterChanged"/> event.
        /// </summary>
        public void RaiseFilterChangedEvent() {
            base.RaiseFilterChangedEvent();
        }
    }

    /// <summary>
    /// Provides a data filter on the TreeItemViewModel.Name property.
    /// </summary>
    public class TreeItemStringFilter : StringFilterBase
    {
        /// <summary>
        /// Performs the filtering operation on the given item.
        /// </summary>
        /// <param name="item">One of the items from the data source.</param>
        /// <param name="context">The IDataFilterContext context passed in.</param>
        /// <returns>A <see cref="DataFilterResult"/> value indicating the filtering behavior for the target item and data source.</returns>
        public override DataFilterResult Filter(object item, object context) {
            TreeItemViewModel tree = item as TreeItemViewModel;
            string value = (item as TreeItemViewModel)?.Name.Value;
            // Filtering writes the match result into IsSelectable, so each pass also updates the
            // view model's selectability.
            bool matches = FilterByString(value, this.Value);
            tree.IsSelectable = matches;
            // A miss returns Recurse instead of Exclude, so descendants are still evaluated and
            // the item itself is not excluded outright.
            if (!matches) { return DataFilterResult.Recurse; }
            // A match returns the configurable IncludedFilterResult from the base class.
            return this.IncludedFilterResult;
        }

        /// <summary>
        /// Raises the <see cref="DataFilterBase.FilterChanged"/> event.
        /// </summary>
        public void RaiseFilterChangedEvent() {
            base.RaiseFilterChangedEvent();
        }
    }
}
