using System;
using System.Collections.ObjectModel;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Common;

namespace MCCoreBase.ViewModels.Planes
{
	/// <summary>
	/// The rows under a row of the planes' trees, over the native collection of their items: each
	/// item is wrapped as its view model, and the rows follow the collection (an added item wrapped and
	/// inserted at its index, a removed one taken out and disposed) until disposed, which disposes them.
	/// </summary>
	public class TreeItemViewModelCollection<T> : ReadOnlyObservableCollection<T>, IDisposable where T : TreeItemViewModel
	{
		private unsafe NativeLayouts.EditableValueRecord* m_spCollectionObserver;

		internal unsafe TreeItemViewModelCollection(void* pNativeCollection, Func<IntPtr, T> wrap)
			: base(new ObservableCollection<T>())
		{
			ModelObserverSink sink = Module1.FollowCollection((ObservableCollection<T>)Items, wrap);
			m_spCollectionObserver = Module1.NewObserver<NativeLayouts.EditableValueRecord>(pNativeCollection, sink);
			Module1.FillCollection(pNativeCollection, sink);
		}

		/// <summary>
		/// The observer goes first, so no notice reaches rows being disposed.
		/// </summary>
		public unsafe void Dispose()
		{
			Module1.ResetObserver(m_spCollectionObserver);
			Module1.FreeRecord(ref m_spCollectionObserver);
			foreach (T item in Items)
			{
				item.Dispose();
			}
			Items.Clear();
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
