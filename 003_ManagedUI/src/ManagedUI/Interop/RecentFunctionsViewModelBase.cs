/*
 * Base for view models over a native recent-functions manager. It stores and raises the
 * PropertyChanged and ErrorsChanged handlers, hands out the raw manager pointer, and keeps a
 * deduplicated chain of property destroyers. It also builds RecentFunctionCollection instances for
 * derived constructors. Subscriptions go through synchronized accessors, and raising reads the
 * handler field once so the handlers are called outside the lock. Dispose(true) runs
 * DestroyManaged, then disposes the observer handle, then the manager handle, with each step in a
 * finally so later steps still run after a throw.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class RecentFunctionsViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        protected readonly unsafe RecentFunctionsHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly unsafe ObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the delegates are being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy keeps a concurrent remove from nulling the delegate between the check
            // and the call. With no subscribers, nothing runs.
            PropertyChangedEventHandler handler = m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The destroyers in RecentFunctionsManagerViewModel raise their property changes
            // through this method.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe IRecentFunctionsManager* RawNativeModel
        {
            get
            {
                // RecentFunctionsManagerViewModel's command passes this pointer when it runs a
                // function. It comes from m_spNativeModel, which Dispose(true) disposes.
                IRecentFunctionsManager* result = m_spNativeModel.GetRecentFunctionsModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer is added only if it is not already in the chain, and delegates compare
            // by target and method. Registering A twice leaves just A, while A then B gives A, B,
            // which run in that order.
            if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        protected unsafe void CreateRecentFunctions(ref RecentFunctionCollection @field, IRecentFunctionsCollection* collection)
        {
            // Writes straight into the caller's field through ref, so a derived constructor fills
            // its own private field. The interface pointer is cast to the collection's native
            // type.
            @field = new RecentFunctionCollection((RecentFunctionsCollectionNative*)collection);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // DestroyManaged runs first, before either handle is disposed.
                    DestroyManaged();
                }
                finally
                {
                    // The observer handle is disposed before the manager handle, even if
                    // DestroyManaged threw.
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_spNativeModel).Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize follows the full dispose, so the collector does not also finalize
            // this object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
