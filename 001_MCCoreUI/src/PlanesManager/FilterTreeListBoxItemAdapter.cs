/*
 * Sets up a TreeListBox that shows only the group-reference hierarchy. Filter keeps each
 * GroupReferenceViewModel and removes every other item together with its subtree. Only those
 * groups supply children, and no item can be selected. Expansion state is read from and written
 * back to the TreeItemViewModel.
 */
using System.Collections;
using ActiproSoftware.Windows.Controls.Grids;
using ActiproSoftware.Windows.Data.Filtering;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Planes;

namespace MCCore.UI.PlanesManager
{
    // ReSharper disable once InconsistentNaming
    public class FilterTreeListBoxItemAdapter : TreeListBoxItemAdapter
    {
        public FilterTreeListBoxItemAdapter()
        {
            ChildrenPath    = "Children";
            IsExpandedPath  = "IsExpanded";
            IsLoadingPath   = "IsLoading";
        }
        
        public override bool CanHaveChildren(TreeListBox ownerControl, object item)
        {
            return (item is GroupReferenceViewModel);
        }

        public override IEnumerable GetChildren(TreeListBox ownerControl, object item)
        {
            if (item is not GroupReferenceViewModel groupReferenceViewModel)
            {
                return null;
            }
                
            return groupReferenceViewModel.Children;
        }
        
        public override bool GetIsExpanded(TreeListBox ownerControl, object item)
        {
            if (item is TreeItemViewModel treeItemViewModel)
            {
                return treeItemViewModel.IsExpanded;
            }
            
            return false;
        }
        
        /// <summary>
        /// Returning false for every item means the control offers no selection at all.
        /// </summary>
        public override bool GetIsSelectable(TreeListBox ownerControl, object item)
        {
            // you cannot select anything ...
            return false;
        }

        public override void SetIsExpanded(TreeListBox ownerControl, object item, bool value)
        {
            if (item is TreeItemViewModel treeItemViewModel)
            {
                treeItemViewModel.IsExpanded = value;
            }
        }

        public override DataFilterResult Filter(TreeListBox ownerControl, object item)
        {
            if (item is not GroupReferenceViewModel)
            {
                // ExcludedWithDescendents removes a non-group item together with its whole
                // subtree, so groups nested under it are hidden as well.
                return DataFilterResult.ExcludedWithDescendents;
            }
            
            return DataFilterResult.Included;
        }
    }
}
