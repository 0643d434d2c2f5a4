/*
 * Exposes a native migration folder model to WPF binding: two editable folder values and two
 * browse commands, each built from the model in the constructor and paired at once with a
 * registered destroyer. Each destroyer marks teardown, clears its field, reports the change so
 * bindings read null, and only then lets go of the old value. Disposal sets a local flag and
 * always passes on to the base class, which releases the native state, the observer and the model
 * handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace MCCore.ViewModels
{
    public class MigrationFolderInfoViewModel : NativeMigrationFolderInfoBase
    {
        /// <summary>
        /// Set on the first Dispose(true); it does not gate the call into the base class, so every
        /// Dispose still reaches it.
        /// </summary>
        private bool m_IsDisposed;
        private EditableFolderViewModel m_SourceFolder;
        private EditableFolderViewModel m_DestinationFolder;

        /// <summary>
        /// The source and destination folders are the model's editable values; browsing for either is
        /// the model's (the host shows its folder dialog).
        /// </summary>
        public unsafe MigrationFolderInfoViewModel(IMigrationFolderInfo* pNativeModel)
            : base(pNativeModel)
        {
            // Each value is registered for teardown right after it is built; Delegate.Combine
            // appends, so the destroyer multicast lists source, destination, then the two
            // commands, in that order.
            m_SourceFolder = new EditableFolderViewModel(Module1.GetEditableValue(pNativeModel, "SourceFolder"));
            RegisterPropertyDestroyer(() => DestroyFolderProperty(ref m_SourceFolder, nameof(SourceFolder)));
            m_DestinationFolder = new EditableFolderViewModel(Module1.GetEditableValue(pNativeModel, "DestinationFolder"));
            RegisterPropertyDestroyer(() => DestroyFolderProperty(ref m_DestinationFolder, nameof(DestinationFolder)));
            // Commands are made on RawNativeModel, the pointer read back through the base class's
            // handle, not on the constructor argument.
            m_BrowseSourceFolderCommand = Module1.NewModelCommand(RawNativeModel, "BrowseSourceFolder");
            RegisterPropertyDestroyer(DestroyBrowseSourceFolderCommandProperty);
            m_BrowseDestinationFolderCommand = Module1.NewModelCommand(RawNativeModel, "BrowseDestinationFolder");
            RegisterPropertyDestroyer(DestroyBrowseDestinationFolderCommandProperty);
        }

        public EditableFolderViewModel SourceFolder => m_SourceFolder;

        public EditableFolderViewModel DestinationFolder => m_DestinationFolder;

        /// <summary>
        /// One helper serves both folders: each registered lambda passes its own field by ref with
        /// the matching property name, and the teardown flag is set before Module1.DestroyProperty
        /// runs.
        /// </summary>
        private void DestroyFolderProperty(ref EditableFolderViewModel field, string propertyName)
        {
            m_InPropertyDestroyer = true;
            Module1.DestroyProperty(ref field, RaisePropertyChanged, propertyName);
            // Keeps this instance reachable until the helper has returned, so it cannot be
            // collected while teardown still uses it.
            GC.KeepAlive(this);
        }

        private ICommand m_BrowseSourceFolderCommand;
        [DisplayName("BrowseSourceFolderCommand")]
        public ICommand BrowseSourceFolderCommand => this.m_BrowseSourceFolderCommand;
        private void DestroyBrowseSourceFolderCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // The old value is taken before the field is nulled and the change raised, so a
            // binding that re-reads gets null, and only after that is the old command disposed.
            var oldValue = m_BrowseSourceFolderCommand;
            m_BrowseSourceFolderCommand = null;
            this.RaisePropertyChanged(nameof( BrowseSourceFolderCommand ));
            // An ICommand need not be IDisposable; only commands that also implement it are
            // disposed, others are just dropped.
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_BrowseDestinationFolderCommand;
        [DisplayName("BrowseDestinationFolderCommand")]
        public ICommand BrowseDestinationFolderCommand => this.m_BrowseDestinationFolderCommand;
        private void DestroyBrowseDestinationFolderCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_BrowseDestinationFolderCommand;
            m_BrowseDestinationFolderCommand = null;
            this.RaisePropertyChanged(nameof( BrowseDestinationFolderCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // disposing is true from the public Dispose; the base call sits in finally so it runs
            // even if the step above throws.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose( false );
                }
            }
        }
    }
}
