/*
 * Base for managed wrappers around a native file model. It owns the native handle and an observer,
 * raises PropertyChanged and ErrorsChanged, and tears both down on Dispose. The constructor hands
 * the observer RaisePropertyChanged as its callback. Derived view models register per-property
 * destroyers, which collect in one multicast delegate without duplicates. Dispose(true) calls
 * DestroyModel, then disposes the observer, then the native handle, with nested finally blocks so
 * each later step runs even if an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using ManagedUI.MyDorriria;
using ManagedUI.Shared;
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ZipToGoFileInfoModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        protected readonly global::ZipToGoFileHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Derived destroyers set this before tearing a property down.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly global::ZipToGoFileCursor m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate grown by RegisterPropertyDestroyer; it stays null until the first
        /// registration.
        /// </summary>
        private System.Action m_PropertyDestroyer;

        /// <summary>
        /// Keeps the handle, so ownership passes to this wrapper, and observes its model. The handle is disposed
        /// together with the wrapper.
        /// </summary>
        public ZipToGoFileInfoModelBase(global::ZipToGoFileHandle spNativeModel)
            : base()
        {
            m_spNativeModel = spNativeModel;
            // The observer gets the raw file-info pointer plus RaisePropertyChanged as its
            // callback. Dispose releases it before the native handle.
            unsafe { m_spModelObserver = new global::ZipToGoFileCursor(spNativeModel.GetFileInfo(), RaisePropertyChanged); }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        { 
            // The event is copied to a local before the null check, so a handler removed between
            // the check and the call cannot lead to invoking null.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }

        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        
        protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
        { 
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }

        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        [System.ComponentModel.Browsable(false)]
        public unsafe global::IZipToGoFileInfo* RawNativeModel
        {
            get 
            { 
                // Read from the handle on each access, not cached. GC.KeepAlive stops this
                // wrapper, and the handle it holds, from being collected before the pointer is
                // returned.
                var retVal = this.m_spNativeModel.GetFileInfo();
                GC.KeepAlive(this);
                return retVal;
            }
        }

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Delegates compare equal when target and method match. Registering
            // DestroyIsSelectedProperty twice on one instance therefore leaves a single entry. On
            // the first call, Delegate.Combine(null, d) just yields d.
            if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer = (System.Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool In_DisposeManagedResources)
        {
            // With false this does nothing. The handle classes take their own Dispose(false) route
            // to FinalizeHandle.
            if (In_DisposeManagedResources)
            {
                try
                {
                    this.DestroyModel();
                }
                finally
                {
                    try
                    {
                        // The observer is disposed before m_spNativeModel, and the inner finally
                        // still disposes the handle if this call throws.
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
            this.Dispose(true);
            // Runs after Dispose(true), so finalization does not repeat the teardown.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

}
