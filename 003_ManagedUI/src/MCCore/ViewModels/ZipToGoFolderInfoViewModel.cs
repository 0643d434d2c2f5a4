/*
 * Wraps a native folder-info model for binding and adds one editable Folder property on top of the
 * base class's handle and observer plumbing. The Folder wrapper is built from the native pointer
 * in the constructor. It registers a destroyer that the base disposal path runs.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using QuameFen.MVVM;
using ManagedUI.Interop;

namespace MCCore.ViewModels
{
    public class ZipToGoFolderInfoViewModel : ZipToGoFolderInfoModelBase
    {
        private bool m_IsDisposed;

        private EditableFolderViewModel m_Folder;

        public unsafe ZipToGoFolderInfoViewModel(NativeFolderInfoHandle spNativeModel)
            : base(spNativeModel)
        {
            // GetNativePointer returns the same interface pointer as RawNativeModel. Registering
            // the destroyer right after puts Folder under the base teardown.
            m_Folder = new EditableFolderViewModel(Module1.GetEditableValue(spNativeModel.GetNativePointer(), "Folder"));
            RegisterPropertyDestroyer(DestroyFolderProperty);
        }

        public EditableFolderViewModel Folder => m_Folder;

        private void DestroyFolderProperty()
        {
            this.m_InPropertyDestroyer = true;
            Module1.DestroyProperty(ref m_Folder, RaisePropertyChanged, "Folder");
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool In_DisposeManagedResources)
        {
            try
            {
                if (In_DisposeManagedResources == true)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                // In finally, so the base always gets to release its native handle and observer.
                base.Dispose(In_DisposeManagedResources);
            }
        }

    }

}
