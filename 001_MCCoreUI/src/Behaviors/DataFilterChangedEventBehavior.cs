using ActiproSoftware.Windows.Controls.Grids;
using MCCore.UI.Common;
using MCCoreBase.ViewModels.Common;
using System.ComponentModel;
using System.Windows;

namespace MCCore.UI.Behaviors
{
    /// <summary>
    /// Attaching this as a property to a TreeListBoxItem 
    /// while binding it to a TreeItemDataFilterGroup object
    /// raises the filter changed event on that group whenever the 
    /// Name or SatisfiesFilter value of the item's view model changes.
    /// </summary>
    public static class DataFilterChangedEventBehavior
    {
        /// <summary>
        /// Identifies the dependency property.
        /// </summary>
        public static readonly DependencyProperty DataFilterProperty = DependencyProperty.RegisterAttached(
            "DataFilter",
            typeof(TreeItemDataFilterGroup),
            typeof(DataFilterChangedEventBehavior),
            new FrameworkPropertyMetadata(null, OnDataFilterPropertyChanged)
        );

        /// <summary>
        /// The handler that the last change added to the item's view model, so that the next change
        /// removes that one.
        /// </summary>
        private static readonly DependencyProperty HandlerProperty = DependencyProperty.RegisterAttached(
            "Handler",
            typeof(PropertyChangedEventHandler),
            typeof(DataFilterChangedEventBehavior)
        );

        /// <summary>
        /// Property gets
        /// </summary>
        public static TreeItemDataFilterGroup GetDataFilter(DependencyObject obj) => (TreeItemDataFilterGroup)obj.GetValue(DataFilterProperty);

        /// <summary>
        /// Property sets
        /// </summary>
        public static void SetDataFilter(DependencyObject obj, TreeItemDataFilterGroup value) => obj.SetValue(DataFilterProperty, value);

        private static void OnDataFilterPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {

            TreeListBoxItem item = sender as TreeListBoxItem;
            if (item == null) { throw new System.ArgumentException("sender must be a TreeListBoxItem"); }

            // dataFilter is null when the property is cleared or the value is not a
            // TreeItemDataFilterGroup.
            var dataFilter = args.NewValue as TreeItemDataFilterGroup;

            // The handler captures this dataFilter. Any property change on Name or SatisfiesFilter
            // raises the group's event so the filter runs again.
            var handler = new PropertyChangedEventHandler((s, e) => {
                dataFilter.RaiseFilterChangedEvent();
            });

            // Only the view model that is the DataContext when the property changes gets wired. A
            // DataContext assigned later is not hooked. The handler of the earlier group is removed
            // first, so a cleared or replaced group is no longer raised.
            var tree = item.DataContext as TreeItemViewModel;
            if (tree != null) {
                var oldHandler = (PropertyChangedEventHandler)item.GetValue(HandlerProperty);
                tree.Name.PropertyChanged -= oldHandler;
                tree.SatisfiesFilter.PropertyChanged -= oldHandler;
                if (dataFilter != null) {
                    tree.Name.PropertyChanged += handler;
                    tree.SatisfiesFilter.PropertyChanged += handler;
                    item.SetValue(HandlerProperty, handler);
                } else {
                    item.ClearValue(HandlerProperty);
                }
            }

        }
    }
}
