/*
 * Connects the planes-manager view models to an Actipro TreeListBox that supports drag and drop.
 * Each override reads or writes expansion, selection and editing state directly on a
 * TreeItemViewModel. Items of any other type get false, or the setter does nothing. Only
 * GroupTreeItemViewModel supplies child items. Search text comes from the item's Name value, and
 * an item can be edited only when that Name is not read-only.
 */
using System.Collections;
using ActiproSoftware.Windows.Controls.Grids;
using ManagedUI.Shared.DragDrop;
using MCCore.ViewModels.PlanesManager;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Planes;

namespace MCCore.UI.PlanesManager
{
    // ReSharper disable once InconsistentNaming
    public class DefaultTreeListBoxItemAdapter : DragDropTreeItemAdapter
    {
        /// <summary>
        /// These strings name view-model properties for the base adapter to reach by path, so they
        /// must match the real property names exactly; a typo fails silently rather than at compile
        /// time.
        /// </summary>
        public DefaultTreeListBoxItemAdapter()
        {
            ChildrenPath    = "Children";
            IsEditingPath   = "IsEditing";
            IsExpandedPath  = "IsExpanded";
            IsLoadingPath   = "IsLoading";
            IsSelectablePath= "IsSelectable";
            IsSelectedPath  = "IsSelected";
        }
        
        public override bool CanHaveChildren(TreeListBox ownerControl, object item)
        {
            // Group items and the planes-manager root report that they can have children; every
            // other item is treated as a leaf.
            return (item is GroupTreeItemViewModel || item is PlanesManagerViewModel);
        }

        public override IEnumerable GetChildren(TreeListBox ownerControl, object item)
        {
            if (item is GroupTreeItemViewModel groupTreeItemViewModel)
            {
                return groupTreeItemViewModel.Children;
            }

            // Items that are not groups, including PlanesManagerViewModel, return null here.
            return null;
        }

        public override bool GetIsExpanded(TreeListBox ownerControl, object item)
        {
            if (item is TreeItemViewModel treeIemViewModel)
            {
                return treeIemViewModel.IsExpanded;
            }
            
            return false;
        }

        public override bool GetIsSelectable(TreeListBox ownerControl, object item)
        {
            // Every item counts as selectable, even one that is not a TreeItemViewModel, although
            // SetIsSelected ignores such items.
            return true;
        }
        
        public override bool GetIsSelected(TreeListBox ownerControl, object item)
        {
            if (item is TreeItemViewModel treeIemViewModel)
            {
                return treeIemViewModel.IsSelected;
            }
            
            return false;
        }

        public override void SetIsExpanded(TreeListBox ownerControl, object item, bool value)
        {
            if (item is TreeItemViewModel treeItemViewModel)
            {
                treeItemViewModel.IsExpanded = value;
            }
        }

        public override void SetIsSelected(TreeListBox ownerControl, object item, bool value)
        {
            if (item is TreeItemViewModel treeItemViewModel)
            {
                treeItemViewModel.IsSelected = value;
            }
        }

        public override string GetSearchText(TreeListBox ownerControl, object item)
        {
            // Returns an empty string when the item is not a TreeItemViewModel or when its Name or
            // Name.Value is null, so search never receives null.
            return (item as TreeItemViewModel)?.Name?.Value ?? string.Empty;
        }
        
        public override bool GetIsEditable(TreeListBox ownerControl, object item)
        {
            if (item is TreeItemViewModel treeItemViewModel)
            {
                return !treeItemViewModel.Name.IsReadOnly;
            }

            // Items that are not TreeItemViewModel fall back to the base adapter's own editability
            // rule.
            return base.GetIsEditable(ownerControl, item);
        }

        public override bool GetIsEditing(TreeListBox ownerControl, object item)
        {
            if (item is TreeItemViewModel treeItemViewModel)
            {
                return treeItemViewModel.IsEditing;
            }

            return false;
        }
        
        public override void SetIsEditing(TreeListBox ownerControl, object item, bool value)
        {
            if (item is TreeItemViewModel treeItemViewModel)
            {
                treeItemViewModel.IsEditing = value;
            }
        }
    }
}
