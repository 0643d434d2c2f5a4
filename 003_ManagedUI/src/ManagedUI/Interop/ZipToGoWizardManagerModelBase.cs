/*
 * Base for the managed wrapper around the native wizard manager. It holds the manager handle and a
 * wizard observer and forwards notifications through PropertyChanged and ErrorsChanged. It offers
 * helpers that wrap native collections in managed collection models. Derived classes register
 * property destroyers. DestroyModel runs them, resets the native model and marks the object
 * disposed. Dispose(true) then disposes the observer and the handle, with nested finally blocks so
 * each later step runs even when an earlier one throws.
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
    public partial class ZipToGoWizardManagerModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        /// <summary>
        /// The handle is reset in DestroyModel and later disposed, in that order.
        /// </summary>
        protected readonly global::NativeWizardManagerHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Given the manager pointer and RaisePropertyChanged as its callback.
        /// </summary>
        private readonly global::NativeWizardObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Invocation list of registered destroyers, handed by ref to Module1.RunDestroyers during
        /// DestroyModel.
        /// </summary>
        private System.Action m_PropertyDestroyer;

        public ZipToGoWizardManagerModelBase(global::NativeWizardManagerHandle spNativeModel)
            : base()
        {
            m_spNativeModel = spNativeModel;
            // GetNativePointer returns the pointer RawNativeModel exposes, so the observer watches
            // the same native object.
            unsafe { m_spModelObserver = new global::NativeWizardObserverHandle(spNativeModel.GetNativePointer(), RaisePropertyChanged); }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        { 
            // Copying to a local first means the null check and the call see the same handler
            // list.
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
        public unsafe global::IZipToGoWizardManager* RawNativeModel
        {
            get 
            { 
                // Never cached; each read goes through the handle, and GC.KeepAlive keeps this
                // alive until it returns.
                var retVal = this.m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return retVal;
            }
        }

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // A destroyer already in the list, matched by target and method, is skipped.
            // Registering the same bound method twice still yields one call at teardown.
            if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer = (System.Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Casts the interface pointer to the native collection type the model constructor takes.
        /// wrapping and index pass through unchanged, and the new model is stored in the caller's
        /// field by ref.
        /// </summary>
        protected unsafe void InitializeFileTypeOptionReferences(ref FileTypeOptionReferenceCollectionModel field, global::IZipToGoFileTypeOptionReferenceCollection* collection, FileTypeOptionReferenceCollectionModel.ProxyWrapping wrapping, int index)
        {
            field = new FileTypeOptionReferenceCollectionModel((global::NativeFileTypeOptionReferenceCollection*)collection, wrapping, index);
        }

        /// <summary>
        /// Same pattern for machine-group option references, with wrapping and index passed
        /// straight through.
        /// </summary>
        protected unsafe void InitializeMachineGroupOptionReferences(ref MachineGroupOptionReferenceCollectionModel field, global::IZipToGoMachineGroupOptionReferenceCollection* collection, MachineGroupOptionReferenceCollectionModel.ProxyWrapping wrapping, int index)
        {
            field = new MachineGroupOptionReferenceCollectionModel((global::NativeMachineGroupOptionReferenceCollection*)collection, wrapping, index);
        }

        /// <summary>
        /// Same pattern for the file-info collection, which takes only the pointer.
        /// </summary>
        protected unsafe void InitializeFileInfoCollection(ref FileInfoCollectionModel field, global::IZipToGoFileInfoCollection* collection)
        {
            field = new FileInfoCollectionModel((global::NativeFileInfoCollection*)collection);
        }

        // Torn down as the other bases are (ViewModelBases.Life.cs).
        private void DestroyModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool In_DisposeManagedResources)
        {
            if (In_DisposeManagedResources)
            {
                try
                {
                    // DestroyModel runs the destroyers, then resets the native model, so
                    // properties are torn down while the model still exists.
                    this.DestroyModel();
                }
                finally
                {
                    try
                    {
                        // The observer is disposed after the reset but before the handle itself.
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
            // Suppresses finalization once the explicit teardown has run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

}
