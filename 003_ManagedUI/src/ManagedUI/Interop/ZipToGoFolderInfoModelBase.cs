/*
 * Base for managed wrappers around a native folder-info model. It holds the folder handle and a
 * folder observer and raises PropertyChanged and ErrorsChanged for binding. It keeps the property
 * destroyers that derived classes register. Disposal runs DestroyModel, then releases the observer
 * and then the handle, in that order. Each step sits in a finally so the later ones survive a
 * failure.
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
    public partial class ZipToGoFolderInfoModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// The handle passed to the constructor. This base disposes it as its final teardown step.
        /// </summary>
        protected readonly global::NativeFolderInfoHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Created from the folder pointer with RaisePropertyChanged as its callback.
        /// </summary>
        private readonly global::NativeFolderObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Starts null and gains one entry per distinct destroyer.
        /// </summary>
        private System.Action m_PropertyDestroyer;

        public ZipToGoFolderInfoModelBase(global::NativeFolderInfoHandle spNativeModel)
            : base()
        {
            m_spNativeModel = spNativeModel;
            // The observer is built from the same pointer RawNativeModel returns.
            unsafe { m_spModelObserver = new global::NativeFolderObserverHandle(spNativeModel.GetNativePointer(), RaisePropertyChanged); }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        { 
            // The local copy guards against the handler list changing to null between the check
            // and the call.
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
        public unsafe global::IZipToGoFolderInfo* RawNativeModel
        {
            get 
            { 
                // Re-read from the handle each time. GC.KeepAlive keeps this object alive until
                // the pointer has been read.
                var retVal = this.m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Each destroyer is added once, as in the other bases.
        /// </summary>
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // For example, DestroyFolderProperty registered from one instance goes in once. A
            // destroyer from a different instance is a different delegate and is added too.
            if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer = (System.Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool In_DisposeManagedResources)
        {
            // Only the explicit path tears down; a false argument leaves everything to the
            // handles' own finalization route.
            if (In_DisposeManagedResources)
            {
                try
                {
                    // DestroyModel runs first, while the observer and handle are still alive for
                    // the destroyers to use.
                    this.DestroyModel();
                }
                finally
                {
                    try
                    {
                        // The nested finally guarantees the handle is disposed even if disposing
                        // the observer throws.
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
            // After the explicit teardown, finalization is suppressed so it cannot run again.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

}
