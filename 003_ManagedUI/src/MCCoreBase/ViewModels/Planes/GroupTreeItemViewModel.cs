using System;
using System.Collections.ObjectModel;
using Cnc.Planes.Observable;
using MCCoreBase.ViewModels.Common;

namespace MCCoreBase.ViewModels.Planes
{
	/// <summary>
	/// A group of the planes' tree: its rows are its groups and planes, following the group's items.
	/// </summary>
	public class GroupTreeItemViewModel : TreeItemViewModel
	{
		private TreeItemViewModelCollection<TreeItemViewModel> m_Children;

		public unsafe GroupTreeItemViewModel(IGroupTreeItem* pNativeItem)
			: base((IObservableModelProxy*)pNativeItem)
		{
			m_Children = new TreeItemViewModelCollection<TreeItemViewModel>(Module1.GetModel<IObservableModelProxy>(pNativeItem, "Children"), NewItem);
		}

		public ReadOnlyObservableCollection<TreeItemViewModel> Children => m_Children;

		/// <summary>
		/// An item of a group: a group where the item says it is one, else a plane.
		/// </summary>
		private static unsafe TreeItemViewModel NewItem(IntPtr pNativeItem)
		{
			if (Module1.GetModelValue<bool>((void*)pNativeItem, "IsGroup"))
			{
				return new GroupTreeItemViewModel((IGroupTreeItem*)pNativeItem);
			}
			return new PlaneTreeItemViewModel((IPlaneTreeItem*)pNativeItem);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Children?.Dispose();
				m_Children = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A reference to a group (in a picker or a filter): its rows are references to the group's items.
	/// </summary>
	public class GroupReferenceViewModel : TreeItemViewModel
	{
		private TreeItemViewModelCollection<TreeItemViewModel> m_Children;

		public unsafe GroupReferenceViewModel(IGroupReference* pNativeItem)
			: base((IObservableModelProxy*)pNativeItem)
		{
			m_Children = new TreeItemViewModelCollection<TreeItemViewModel>(Module1.GetModel<IObservableModelProxy>(pNativeItem, "Children"), NewItem);
		}

		public ReadOnlyObservableCollection<TreeItemViewModel> Children => m_Children;

		private static unsafe TreeItemViewModel NewItem(IntPtr pNativeItem)
		{
			if (Module1.GetModelValue<bool>((void*)pNativeItem, "IsGroup"))
			{
				return new GroupReferenceViewModel((IGroupReference*)pNativeItem);
			}
			return new PlaneReferenceViewModel((IPlaneReference*)pNativeItem);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Children?.Dispose();
				m_Children = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A reference to a plane (in a picker or a filter).
	/// </summary>
	public class PlaneReferenceViewModel : TreeItemViewModel
	{
		public unsafe PlaneReferenceViewModel(IPlaneReference* pNativeItem)
			: base((IObservableModelProxy*)pNativeItem)
		{
		}
	}
}
