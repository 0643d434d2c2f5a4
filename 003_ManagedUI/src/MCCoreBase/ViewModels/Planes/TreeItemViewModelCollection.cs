using System;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Common;

namespace MCCoreBase.ViewModels.Planes
{
	/// <summary>
	/// The rows under a row of the planes' trees, over the native collection of their items: each
	/// item is wrapped as its view model, and the rows follow the collection (an added item wrapped and
	/// inserted at its index, a removed one taken out and disposed) until disposed, which disposes them.
	/// </summary>
	public class TreeItemViewModelCollection<T> : NativeItemCollection<T> where T : TreeItemViewModel
	{
		internal unsafe TreeItemViewModelCollection(void* pNativeCollection, Func<IntPtr, T> wrap)
			: base(pNativeCollection, wrap)
		{
		}
	}

	/// <summary>
	/// Planes over a native collection of planes (a plane's linked planes).
	/// </summary>
	public class PlaneTreeItemViewModelCollection : TreeItemViewModelCollection<PlaneTreeItemViewModel>
	{
		internal unsafe PlaneTreeItemViewModelCollection(void* pNativeCollection)
			: base(pNativeCollection, pNativeItem => new PlaneTreeItemViewModel((global::Cnc.Planes.Observable.IPlaneTreeItem*)pNativeItem))
		{
		}
	}
}
