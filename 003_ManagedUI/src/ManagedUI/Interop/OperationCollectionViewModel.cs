/*
 * Read-only observable list of operation-reference view models that mirrors a native collection.
 * The constructor turns each native proxy into a view model, attaches an observer whose sink edits
 * the inner list, and fills the list with the current items. Consumers see only the read-only
 * view, while the class changes the inner ObservableCollection through ObservableItems.
 * Dispose(true) detaches the native side, disposes every item, then releases the observer and
 * wrapping handles.
 */
using ManagedUI.Interop;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
namespace ManagedUI.Interop
{
    public partial class OperationCollectionViewModel : ReadOnlyObservableCollection<MCCore.ViewModels.ToolpathDefaultsOperationReferenceViewModel>, IDisposable
    {
        private bool m_IsDisposed;
        unsafe public delegate MCCore.ViewModels.ToolpathDefaultsOperationReferenceViewModel ProxyWrapping(IObservableModelProxy *proxy);
        private ProxyWrapping m_ProxyWrapping;
        private readonly OperationCollectionHandle m_spWrapping;
        private readonly NativeCollectionObserver m_spCollectionObserver;

        /// <summary>
        /// Made over the native collection: each item is wrapped as its view model over the item's
        /// pointer, and the items follow the native collection's until disposed.
        /// </summary>
        public unsafe OperationCollectionViewModel(global::NativeOperationReferenceCollection* collection)
            : base(new ObservableCollection<MCCore.ViewModels.ToolpathDefaultsOperationReferenceViewModel>())
        {
            m_ProxyWrapping = proxy => new MCCore.ViewModels.ToolpathDefaultsOperationReferenceViewModel((global::IToolpathDefaultsOperationReference*)proxy);
            // The wrapping handle holds a native wrapper built over the same conversion delegate.
            m_spWrapping = new OperationCollectionHandle(Module1.NewWrapping<NativeLayouts.NativeOperationCollection>(m_ProxyWrapping));
            // The sink calls through the field rather than a captured copy. The observer and the
            // initial fill both use this sink, so the first items and later ones are made the same
            // way.
            ModelObserverSink sink = Module1.FollowCollection(ObservableItems, proxy => m_ProxyWrapping((global::IObservableModelProxy*)proxy));
            m_spCollectionObserver = new NativeCollectionObserver(collection, sink);
            Module1.FillCollection(collection, sink);
        }
        unsafe private void DestroyProperties()
        {
            // Teardown order: drop the wrapper and the delegate, destroy the observer's target and
            // reset the observer, then dispose the items it created. m_IsDisposed lets the
            // type-specific step run only once.
            m_spWrapping.reset();
            m_ProxyWrapping = null;
            Module1.DestroyOperationReferenceObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.reset();
            foreach (var item in ObservableItems)
            {
                item?.Dispose();
            }
            if (!m_IsDisposed)
            {
                DestroyTypeProperties();
                m_IsDisposed = true;
            }
        }
        private void DestroyTypeProperties()
        {
        }
        unsafe protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // Change events reach subscribers only while the observer still holds a target
            // pointer; a null pointer silences them.
            if (m_spCollectionObserver.GetNativePointer() != null)
                 base.OnCollectionChanged(args);
        }
        protected ObservableCollection<MCCore.ViewModels.ToolpathDefaultsOperationReferenceViewModel> ObservableItems
        {
            get
            {
                // The cast holds because the base was constructed over an ObservableCollection.
                return (ObservableCollection<MCCore.ViewModels.ToolpathDefaultsOperationReferenceViewModel>)base.Items;
            }
        }
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyProperties();
                }
                finally
                {
                    try
                    {
                        m_spCollectionObserver.Dispose();
                    }
                    finally
                    {
                        m_spWrapping.Dispose();
                    }
                }
            }
            else
            {
                // Without disposing, only the type-level step runs and no native handle is
                // touched.
                DestroyTypeProperties();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
