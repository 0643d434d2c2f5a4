using ActiproSoftware.Windows.Controls.Grids;
using ActiproSoftware.Windows.Data.Filtering;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Levels;
using System.Collections;

namespace MCCore.UI.LevelsManager;

/// <summary>
/// Simple adapter for <see cref="GroupReferenceViewModel"/> items that have children.
/// </summary>
public class FilterTreeListBoxItemAdapter : TreeListBoxItemAdapter
{
  #region Constructors

  /// <summary>
  /// Initializes a new instance of the <see cref="FilterTreeListBoxItemAdapter"/> class.
  /// </summary>
  public FilterTreeListBoxItemAdapter()
  {
    // Paths name view-model properties so the control can bind children, expansion and loading by
    // name; renaming those properties must keep these in step.
    this.ChildrenPath = nameof(GroupReferenceViewModel.Children);
    this.IsExpandedPath = nameof(TreeItemViewModel.IsExpanded);
    this.IsLoadingPath = nameof(TreeItemViewModel.IsLoading);
  } //EndConstructor

  #endregion Constructors

  #region Methods

  /// <summary>
  /// Returns a value indicating whether the given item can have children.
  /// </summary>
  public override bool CanHaveChildren(TreeListBox ownerControl, object item)
  {
    // Must agree with GetChildren: only groups report children, so only they show an expander.
    return item is GroupReferenceViewModel;
  } //EndMethod

  /// <summary>
  /// Returns the child items of the given item.
  /// </summary>
  public override IEnumerable GetChildren(TreeListBox ownerControl, object item)
  {
    // Items that are not groups have no children; null is returned rather than an empty list.
    if (item is not GroupReferenceViewModel groupReferenceViewModel)
      return null;

    return groupReferenceViewModel.Children;
  } //EndMethod

  /// <summary>
  /// Gets whether the specified item is expanded.
  /// </summary>
  public override bool GetIsExpanded(TreeListBox ownerControl, object item)
  {
    // Non-tree items read as collapsed, since they have no IsExpanded state.
    if (item is TreeItemViewModel treeItemViewModel)
      return treeItemViewModel.IsExpanded;
    return false;
  } //EndMethod

  /// <summary>
  /// Gets whether the specified item is selectable.
  /// </summary>
  public override bool GetIsSelectable(TreeListBox ownerControl, object item)
  {
    // No item is ever selectable; the tree only expands and collapses.
    return false;
  } //EndMethod

  /// <summary>
  /// Sets whether the specified item is expanded.
  /// </summary>
  public override void SetIsExpanded(TreeListBox ownerControl, object item, bool value)
  {
    // Expansion is written back to the view model so it survives container recycling; other items
    // ignore the request.
    if (item is TreeItemViewModel treeItemViewModel)
      treeItemViewModel.IsExpanded = value;
  } //EndMethod

  /// <summary>
  /// Returns the filter result of the given item.
  /// </summary>
  public override DataFilterResult Filter(TreeListBox ownerControl, object item)
  {
    // Anything that is not a GroupReferenceViewModel is filtered out, so plain tree items never
    // appear even if a group lists them.
    if (item is not GroupReferenceViewModel)
      return DataFilterResult.Excluded;

    return DataFilterResult.Included;
  } //EndMethod

  #endregion Methods

} //EndClass
