/*
 * Base view model that carries managed property-change and error notifications for a native
 * overlay panel model held through a NativeModel and watched through a
 * NativeGviewOverlayPanelObserver. Event handlers are combined into private delegates under
 * synchronized accessors and invoked from a local snapshot. Derived classes register
 * property-destroyer delegates, each at most once. Dispose(true) runs DisposeManagedState, then
 * disposes the observer, then the native model.
 */
namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeBoundViewModel : IViewModelBase, IDisposable {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Handler lists are kept as multicast delegates; the accessors below replace them with the
        /// results of Delegate.Combine or Delegate.Remove.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly global::NativeModel m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer = false;
        private readonly global::NativeGviewOverlayPanelObserver m_spModelObserver;
        private bool m_IsDisposed = false;
        private System.Action m_PropertyDestroyer;
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on this instance, so concurrent adds and removes cannot lose a
            // handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_PropertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Combine(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChanged = ((PropertyChangedEventHandler)(System.Delegate.Remove(m_PropertyChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(System.Delegate.Combine(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = ((EventHandler<DataErrorsChangedEventArgs>)(System.Delegate.Remove(m_ErrorsChanged, value)));
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e) {
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Browsable(false) keeps the raw pointer out of property grids.
        /// </summary>
        [Browsable(false)]
        public unsafe global::IGviewOverlayPanel* RawNativeModel {
            get {
                // Read from the NativeModel on every access rather than cached in this class.
                global::IGviewOverlayPanel* ret = m_spNativeModel.GetPanelPointer();
                GC.KeepAlive(this);
                return ret;
            }
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                // Nested finally blocks make the observer and then the native model get disposed
                // even if DisposeManagedState or the observer's Dispose throws. Nothing is done
                // when disposing is false.
                try {
                    this.DisposeManagedState();
                } finally {
                    try {
                        ((IDisposable)(m_spModelObserver)).Dispose();
                    } finally {
                        try {
                            ((IDisposable)(m_spNativeModel)).Dispose();
                        } finally {
                        }
                    }
                }
            }
        }
        
        public void Dispose() {
            Dispose(true);
            // Suppresses finalization, since Dispose(true) has already run the teardown.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        protected void RegisterPropertyDestroyer(System.Action destroyer) {
            // Adds the destroyer only when no equal delegate (same method and target) is already
            // in the invocation list, so registering the same destroyer twice leaves one copy.
            // Example: registering A, then B, then A again gives the list A, B.
            if (((m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))) {
                m_PropertyDestroyer = ((System.Action)(System.Delegate.Combine(m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }
    }
}
