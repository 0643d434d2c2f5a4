using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BridaNix.ViewModels;

namespace ManagedUI.Interop
{
	/// <summary>
	/// <para>
	/// The base type for wrapping a collection where the collection type is only knowable at the time of its creation.
	/// <para>
	/// This object is disposable to help cleanup and remove any event handlers that are associated with this instance. After
	/// <see cref="M:IDisposable.Dispose"/> has been called, the collection should no longer be used since it may throw a <see cref="T:System.InvalidOperationException"/>
	/// </para>
	/// </para>
	/// </summary>
	[DefaultMember("Item")]
	public class AutoCursorPositionCollection :
		ReadOnlyObservableCollection<EditableAutoCursorPositionViewModel>,
		IDisposable
	{
		/// <summary>
		/// Wraps the native model returning managed objects
		/// </summary>
		/// <param name="proxy">
		/// The native model to use when creating a model wrapper
		/// </param>
		/// <returns>
		/// The managed model wrapper
		/// </returns>
		public unsafe delegate EditableAutoCursorPositionViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

		/// <summary>
		/// Guards DisposeCore so it runs at most once.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// The callback that is used to wrap the native models into managed wrappers
		/// </summary>
		private ProxyWrapping m_ProxyWrapping;

		/// <summary>
		/// encapsulates the lifetime management of <see cref="F:AutoCursorPositionCollection.m_ProxyWrapping"/>
		/// </summary>
		private readonly global::NativeStructHandle m_spWrapping;

		/// <summary>
		/// encapsulates the lifetime management of the native collection observer
		/// </summary>
		private readonly global::AutoCursorPositionCollectionObserver m_spCollectionObserver;

		/// <summary>
		/// Made over the native collection: each item is wrapped as its view model over the item's
		/// pointer, and the items follow the native collection's until disposed.
		/// </summary>
		public unsafe AutoCursorPositionCollection(global::NativeCursorPositionCollection* collection)
			: base(new ObservableCollection<EditableAutoCursorPositionViewModel>())
		{
			m_ProxyWrapping = proxy => new EditableAutoCursorPositionViewModel((global::IEditableAutoCursorPosition*)proxy);
			m_spWrapping = new global::NativeStructHandle(Module1.NewWrapping<NativeLayouts.CursorPositionWrappingBlock>(m_ProxyWrapping));
			ModelObserverSink sink = Module1.FollowCollection(ObservableItems, proxy => m_ProxyWrapping((global::IObservableModelProxy*)proxy));
			m_spCollectionObserver = new global::AutoCursorPositionCollectionObserver(collection, sink);
			Module1.FillCollection(collection, sink);
		}

		/// <summary>
		/// Order matters: drop the wrapping callback, detach from the native collection, then
		/// dispose the managed items so no native callback arrives for an item already disposed.
		/// </summary>
		private unsafe void CleanUp()
		{
			m_spWrapping.reset();
			m_ProxyWrapping = null;
			// Must run before m_spCollectionObserver.reset(), while the observer still points at
			// the native collection.
			global::Module1.DetachCursorPositionCollectionObserver(m_spCollectionObserver.op_MemberSelection());
			m_spCollectionObserver.reset();
			// Items may be null; each non-null item is disposed, even on repeated calls.
			foreach (var vItem in this.ObservableItems)
			{
				vItem?.Dispose();
			}
			if (false == m_IsDisposed)
			{
				this.DisposeCore();
				m_IsDisposed = true;
			}
		}

		private void DisposeCore()
		{
		}

		/// <summary>
		/// Suppresses change notifications once the observer is reset, so listeners get no events
		/// during or after teardown.
		/// </summary>
		protected override unsafe void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			if (m_spCollectionObserver.GetNativeCollection() != null)
			{
				base.OnCollectionChanged(args);
			}
		}

		/// <summary>
		/// Gets direct access to the underlying Item collection.
		/// </summary>
		/// <remarks>
		/// The items are the proper IViewModelBase types.
		/// </remarks>
		protected ObservableCollection<EditableAutoCursorPositionViewModel> ObservableItems
		{
			// Cast holds because the base wraps an ObservableCollection of the same item type.
			get { return (ObservableCollection<EditableAutoCursorPositionViewModel>)base.Items; }
		}

		/// <seealso cref="System.IDisposable"/>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On the finalizer path only DisposeCore runs; managed members may already be
			// finalized, so they are not touched.
			if (disposing)
			{
				try
				{
					this.CleanUp();
				}
				finally
				{
					// Nested finally blocks make sure both native handles are released even if
					// CleanUp or the first Dispose throws; the observer goes before the wrapping
					// it uses.
					try
					{
						((IDisposable)this.m_spCollectionObserver).Dispose();
					}
					finally
					{
						((IDisposable)this.m_spWrapping).Dispose();
					}
				}
			}
			else
			{
				this.DisposeCore();
			}
		}

		/// <seealso cref="System.IDisposable"/>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
