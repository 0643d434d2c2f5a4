/*
 * Base view model over the native toolpath-defaults manager, laid out like the machine-group base.
 * It owns a manager handle and an observer, raises PropertyChanged and ErrorsChanged for bindings,
 * and gathers per-property teardown actions registered by derived types. Derived constructors
 * create their machine-group collection through InitializeCollection. Dispose(true) later tears
 * down properties, then the observer, then the manager handle. Subscribing and unsubscribing lock
 * on the instance.
 */
using ManagedUI.Interop;
using System;
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeManagerViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the native manager. RawNativeModel reads through get(), and disposal releases this
        /// handle last.
        /// </summary>
        protected readonly NativeMachineManagerHandle m_spNativeModel;
        unsafe protected IObservableModelProxy *m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeManagerModelObserver m_spModelObserver;
        private bool m_IsDisposed;
        private System.Action m_PropertyDestroyer;
        private void DestroyTypeProperties()
        {
        }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Locks this instance, so concurrent subscriptions cannot overwrite each other's
            // combined delegate.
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
            m_PropertyChanged?.Invoke(sender, e);
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Virtual, so derived view models can intercept each notification. Here the sender is
            // always this object.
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
            // The field is read once by ?., so a concurrent removal either still gets invoked or
            // is skipped, never dereferenced as null.
            m_ErrorsChanged?.Invoke(sender, e);
        }
        [System.ComponentModel.Browsable(false)]
        unsafe public IToolpathDefaultsManager *RawNativeModel
        {
            get
            {
                // KeepAlive after the read keeps this object reachable until the pointer is out of
                // the handle.
                var result = m_spNativeModel.get(); System.GC.KeepAlive(this); return result;
            }
        }
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // A destroyer is appended only if it is absent from the invocation list, so it appears
            // there once even if registered repeatedly. The first registration starts the list
            // from null.
            if ((m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer += destroyer;
            }
            System.GC.KeepAlive(this);
        }
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each step sits in a finally, so a throwing earlier step still lets the observer
                // and then the manager handle be released.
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
            // Suppresses finalization after an explicit dispose.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// The manager's machine-group collection pointer is reinterpreted as the native collection
        /// type and wrapped. Passing by ref lets the caller's own field receive the new collection.
        /// </summary>
        unsafe protected void InitializeCollection(ref MachineGroupCollection field, IToolpathDefaultsMachineGroupCollection* collection)
        {
            field = new MachineGroupCollection((NativeMachineGroupCollection*)collection);
        }
    }
}
