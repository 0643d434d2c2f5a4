/*
 * Adapts the Actipro TreeListBox to the levels manager's tree view models: only group and level
 * items have children, and expansion, selection and editing state are read from and written back
 * to TreeItemViewModel properties. Level editability depends on whether its name or level number
 * is writable. Entering or leaving edit mode is also pushed to the editable control last clicked
 * in the tree. During a drag, hovering expands groups only.
 */
namespace MCCore.UI.LevelsManager
{
	using System;
	using System.Collections;
	using System.Windows;

	using ActiproSoftware.Windows.Controls;
	using ActiproSoftware.Windows.Controls.Editors;
	using ActiproSoftware.Windows.Controls.Grids;
	using MCCore.UI.Behaviors;

	using MCCoreBase.Framework;
	using MCCoreBase.Services.Common;
	using MCCoreBase.Services.Selection;
	using MCCoreBase.ViewModels.Blocks.Add;
	using MCCoreBase.ViewModels.Common;
	using MCCoreBase.ViewModels.Levels;
	using MCCoreBase.ViewModels.Common.Measure;
	using MCCoreBase.ViewModels.PropEditor;

	using ManagedUI.Shared.DragDrop;

	public class LevelsDefaultTreeListBoxItemAdapter : DragDropTreeItemAdapter
	{
		public LevelsDefaultTreeListBoxItemAdapter()
		{
			// These strings name the view-model properties that the base adapter binds to, so they
			// must match property names on the item types.
			this.ChildrenPath = "Children";
			this.IsExpandedPath = "IsExpanded";
			this.IsSelectedPath = "IsSelected";
			this.IsEditingPath = "IsEditing";
		}

		public override bool CanHaveChildren(TreeListBox ownerControl, object item)
		{
			// Groups and levels are the only items that can have children; every other item is
			// treated as a leaf.
			return (item is GroupTreeItemViewModel || item is LevelTreeItemViewModel);
		}

		public override IEnumerable GetChildren(TreeListBox ownerControl, object item)
		{
			var levelItem = item as LevelTreeItemViewModel;
			if (levelItem != null)
			{
				return levelItem.Children;
			}

			var groupItem = item as GroupTreeItemViewModel;
			if (groupItem != null)
			{
				return groupItem.Children;
			}

			// An item that is neither a level nor a group yields null, meaning it has no children.
			return null;
		}

		public override string GetSearchText(TreeListBox ownerControl, object item)
		{
			// A null item, name or value gives an empty string, so search never receives null.
			return (item as TreeItemViewModel)?.Name?.Value ?? String.Empty;
		}

		public override bool GetIsExpanded(TreeListBox ownerControl, object item)
		{
			var treeItem = item as TreeItemViewModel;
			// Items that are not TreeItemViewModel report false here, as they do for selectability
			// and selection.
			return treeItem != null && treeItem.IsExpanded;
		}

		public override bool GetIsSelectable(TreeListBox ownerControl, object item)
		{
			var treeItem = item as TreeItemViewModel;
			return treeItem != null && treeItem.IsSelectable;
		}

		public override bool GetIsSelected(TreeListBox ownerControl, object item)
		{
			var treeItem = item as TreeItemViewModel;
			return treeItem != null && treeItem.IsSelected;
		}

		public override bool GetIsEditable(TreeListBox ownerControl, object item)
		{
			if (item is LevelTreeItemViewModel levelItem)
			{
				// A level stays editable if either field is writable; for example, a read-only
				// name with an editable level number still allows editing.
				return !levelItem.Name.IsReadOnly || !levelItem.LevelNumber.IsReadOnly;
			}

			if(item is GroupTreeItemViewModel groupItem)
			{
				return !groupItem.Name.IsReadOnly;
			}

			return false;
		}

		public override bool GetIsEditing(TreeListBox ownerControl, object item)
		{
			var levelItem = item as LevelTreeItemViewModel;
			if (levelItem != null)
			{
				return levelItem.IsEditing;
			}

			var groupItem = item as GroupTreeItemViewModel;
			if (groupItem != null)
			{
				return groupItem.IsEditing;
			}

			// Any other item falls back to the base adapter's editing state.
			return base.GetIsEditing(ownerControl, item);
		}

		public override void SetIsEditing(TreeListBox ownerControl, object item, bool value)
		{
			// The behavior caches the last clicked editable control on the tree, and that control
			// is switched into or out of edit mode; if nothing is cached, only the base call runs.
			var EditableContentControl = ownerControl.GetValue(EditableContentControlCacheBehavior.LastClickedEditableContentControlProperty) as EditableContentControl;
			if (EditableContentControl != null)
			{
				EditableContentControl.IsEditing = value; 
			}
			
			base.SetIsEditing(ownerControl, item, value);
		}

		public override void SetIsExpanded(TreeListBox ownerControl, object item, bool value)
		{
			var treeItem = item as TreeItemViewModel;
			if (treeItem != null)
			{
				// Items that are not TreeItemViewModel are ignored, and the same holds for
				// selection.
				treeItem.IsExpanded = value;
			}
		}

		public override void SetIsSelected(TreeListBox ownerControl, object item, bool value)
		{
			var treeItem = item as TreeItemViewModel;
			if (treeItem != null)
			{
				treeItem.IsSelected = value;
			}
		}

		public override TreeItemExpandability OnDragHover(DragEventArgs e, TreeListBox targetControl, object targetItem)
		{
			// Hovering a drag over a group expands it, while any other target stays collapsed.
			return targetItem is GroupTreeItemViewModel ? TreeItemExpandability.Enabled : TreeItemExpandability.Collapsed;
		}
	}
}
