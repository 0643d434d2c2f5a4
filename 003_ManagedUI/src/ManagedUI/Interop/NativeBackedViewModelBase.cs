/*
 * Base view model over a native machine group. It owns a handle to the native model and an
 * observer, raises PropertyChanged and ErrorsChanged for bindings, and collects per-property
 * teardown actions. Derived view models build their collections with InitializeCollection and
 * register destroyers with RegisterPropertyDestroyer from their constructors. Dispose(true) then
 * tears down properties, then the observer, then the native handle. The event accessors lock on
 * the instance, and several members end with GC.KeepAlive so the object stays reachable until the
 * call is done with its native handle.
 */
using ManagedUI.Interop;
using System;
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeBackedViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the native model. RawNativeModel reads the pointer through this handle, and
        /// Dispose(true) releases it after the properties and the observer.
        /// </summary>
        protected readonly NativeMachineGroupHandle m_spNativeModel;
        unsafe protected IObservableModelProxy *m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeMachineGroupObserver m_spModelObserver;
        private bool m_IsDisposed;
        private System.Action m_PropertyDestroyer;
        private void DestroyTypeProperties()
        {
        }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks this object, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler from the combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged += value;
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged -= value;
                System.GC.KeepAlive(this);
            }
        }
        protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The null-conditional invoke reads the field once: with no subscribers nothing is
            // raised and no exception occurs.
            m_PropertyChanged?.Invoke(sender, e);
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged += value;
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged -= value;
                System.GC.KeepAlive(this);
            }
        }
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
        {
            m_ErrorsChanged?.Invoke(sender, e);
        }
        [System.ComponentModel.Browsable(false)]
        unsafe public IToolpathDefaultsMachineGroup *RawNativeModel
        {
            get
            {
                // The pointer is read fresh from the handle on every get. KeepAlive keeps this
                // object reachable until that read has finished.
                var result = m_spNativeModel.GetNativePointer(); System.GC.KeepAlive(this); return result;
            }
        }
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nested finally blocks make each release step run even if an earlier one throws.
                // Properties go first, then the observer, then the native model handle, after
                // everything built over it.
                try
                {
                    DestroyProperties();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Stops any finalization of this object once its resources have been released here.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // A destroyer already in the list is skipped. Delegate equality compares target and
            // method, so registering DestroyToolpathGroupsProperty twice on the same object leaves
            // a single entry. A null list simply takes the first destroyer.
            if ((m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer += destroyer;
            }
            System.GC.KeepAlive(this);
        }
        /// <summary>
        /// The field is passed by ref so a derived constructor can fill its own field. The
        /// interface pointer is reinterpreted as the native collection type that the wrapper's
        /// constructor takes.
        /// </summary>
        unsafe protected void InitializeCollection(ref ToolpathDefaultsToolpathGroupCollection field, IToolpathDefaultsToolpathGroupCollection* collection)
        {
            field = new ToolpathDefaultsToolpathGroupCollection((NativeToolpathGroupCollection*)collection);
        }
    }
}
