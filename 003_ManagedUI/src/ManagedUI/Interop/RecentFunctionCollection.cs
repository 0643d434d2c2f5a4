/*
 * Keeps a read-only observable list of FunctionTableCommandViewModel in step with a native
 * recent-functions collection. The constructor builds a delegate that turns each native proxy into
 * a view model and passes it to Module1.NewWrapping. It then attaches an observer whose sink
 * writes into the inner ObservableCollection, and fills the list with the current items.
 * DestroyManaged undoes this in order: it resets the wrapping, releases and resets the observer,
 * and then disposes every item. OnCollectionChanged passes change events on only while the
 * observer still holds a collection pointer.
 */
using ManagedUI.Interop;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using BridaNix.ViewModels;
using MCCore.ViewModels;

namespace ManagedUI.Interop
{
    [DefaultMember ( "Item" )]
    public partial class RecentFunctionCollection : ReadOnlyObservableCollection < FunctionTableCommandViewModel > , IDisposable
    {
        /// <summary>
        /// Turns a native proxy pointer into the view model that stands for that item.
        /// </summary>
        public unsafe delegate FunctionTableCommandViewModel ProxyWrapping ( IObservableModelProxy* proxy );

        private bool m_IsDisposed;
        private ProxyWrapping m_ProxyWrapping;

        private readonly unsafe WrappingHandle m_spWrapping;
        private readonly unsafe CollectionObserverHandle m_spCollectionObserver;

        /// <summary>
        /// Made over the native collection: each item is wrapped as its view model over the item's
        /// pointer, and the items follow the native collection's until disposed.
        /// </summary>
        public unsafe RecentFunctionCollection(global::RecentFunctionsCollectionNative* collection)
            : base(new ObservableCollection<FunctionTableCommandViewModel>())
        {
            // The proxy pointer is reinterpreted as the item's IFunctionTableCommand pointer.
            m_ProxyWrapping = proxy => new FunctionTableCommandViewModel((global::Cnc.IFunctionTableCommand*)proxy);
            m_spWrapping = new WrappingHandle(Module1.NewWrapping<NativeLayouts.NativeBlock>(m_ProxyWrapping));
            // The sink writes straight into ObservableItems, the mutable list behind the read-only
            // view.
            ModelObserverSink sink = Module1.FollowCollection(ObservableItems, proxy => m_ProxyWrapping((global::IObservableModelProxy*)proxy));
            m_spCollectionObserver = new CollectionObserverHandle(collection, sink);
            // The observer is attached before the initial fill, and both use the same sink.
            Module1.FillCollection(collection, sink);
        }

        private unsafe void DestroyManaged ( )
        {
            // The wrapping and the observer are torn down before the items are disposed.
            m_spWrapping.reset();
            m_ProxyWrapping = null;
            Module1.ReleaseObservedCollection( m_spCollectionObserver.op_MemberSelection() );
            m_spCollectionObserver.reset();
            using ( IEnumerator < FunctionTableCommandViewModel > enumerator = this.ObservableItems.GetEnumerator() )
            {
                while ( enumerator.MoveNext() )
                {
                    // Items are disposed but stay in the list, and null entries are skipped.
                    enumerator.Current?.Dispose();
                }
            }
            // The flag limits DestroyUnmanaged to one run, even if DestroyManaged is called again.
            if ( !m_IsDisposed )
            {
                DestroyUnmanaged();
                m_IsDisposed = true;
            }
        }

        private void DestroyUnmanaged ( )
        {

        }

        protected override unsafe void OnCollectionChanged ( System.Collections.Specialized.NotifyCollectionChangedEventArgs args )
        {
            // When the observer's record holds a null collection pointer, the base event is not
            // raised and the change goes unannounced.
            if ( m_spCollectionObserver.GetObservedCollectionPointer() != null )
            {
                base.OnCollectionChanged ( args );
            }
        }

        protected ObservableCollection < FunctionTableCommandViewModel > ObservableItems
        {
            get
            {
                // The cast holds because the constructor passed an ObservableCollection to the
                // base.
                return (ObservableCollection < FunctionTableCommandViewModel >)base.Items;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ( [MarshalAs ( UnmanagedType.U1 )] bool disposing )
        {
            // When disposing, DestroyManaged runs first, then the observer handle is disposed,
            // then the wrapping handle. Each step is in a finally so it runs even if an earlier
            // one throws.
            if ( disposing )
            {
                try
                {
                    DestroyManaged();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spCollectionObserver).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_spWrapping).Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                // Without disposing, only DestroyUnmanaged runs, and it is empty here.
                DestroyUnmanaged();
            }
        }

        public void Dispose ( )
        {
            Dispose ( true );
            GC.SuppressFinalize ( this );
            GC.KeepAlive ( this );
        }
    }
}
