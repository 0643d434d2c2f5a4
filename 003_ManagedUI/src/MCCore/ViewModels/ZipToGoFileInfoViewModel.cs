/*
 * Exposes a native file entry to data binding. NameExtension, PathString, TypeString and
 * DateModified are fetched from the native model by name on each get. IsSelected and
 * RemoveFileCommand are wrappers built once in the constructor, and each registers a destroyer
 * with the base class for teardown. ViewModelOnlyFilePath lives only on the managed side, and its
 * setter raises PropertyChanged itself.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using QuameFen.MVVM;
using ManagedUI.Interop;
namespace MCCore.ViewModels
{
    public class ZipToGoFileInfoViewModel : ZipToGoFileInfoModelBase
    {
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_RemoveFileCommand;
        private string m_ViewModelOnlyFilePath;

        private EditableBoolViewModel m_IsSelected;

        /// <summary>
        /// RemoveFileCommand takes the file off its list (the model's Remove); IsSelected picks an
        /// entry to extract.
        /// </summary>
        public unsafe ZipToGoFileInfoViewModel(global::ZipToGoFileHandle spNativeModel)
            : base(spNativeModel)
        {
            // The command exists before its destroyer is registered, so the destroyer always has a
            // field to clear. It is tied to the native model's Remove by name.
            m_RemoveFileCommand = Module1.NewModelCommand(RawNativeModel, "Remove");
            RegisterPropertyDestroyer(DestroyRemoveFileCommandProperty);
            // Built from spNativeModel.GetFileInfo(), the same pointer RawNativeModel returns. Its
            // destroyer is registered on the next line so IsSelected is covered by teardown.
            m_IsSelected = new EditableBoolViewModel(Module1.GetEditableValue(spNativeModel.GetFileInfo(), "IsSelected"));
            RegisterPropertyDestroyer(DestroyIsSelectedProperty);
        }

        /// <summary>
        /// None of these getters caches; each read asks the native model again, so a native change
        /// shows on the next get.
        /// </summary>
        public unsafe string NameExtension => Module1.GetModelValue<string>(RawNativeModel, "NameExtension");

        public unsafe string PathString => Module1.GetModelValue<string>(RawNativeModel, "PathString");

        public unsafe string TypeString => Module1.GetModelValue<string>(RawNativeModel, "TypeString");

        public unsafe DateTime DateModified => Module1.GetModelValue<DateTime>(RawNativeModel, "DateModified");

        public EditableBoolViewModel IsSelected => m_IsSelected;

        private void DestroyIsSelectedProperty()
        {
            // The flag is raised before the field is handed, with RaisePropertyChanged and the
            // property name, to Module1.DestroyProperty. GC.KeepAlive holds this reachable until
            // that call returns.
            this.m_InPropertyDestroyer = true;
            Module1.DestroyProperty(ref m_IsSelected, RaisePropertyChanged, "IsSelected");
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveFileCommand")]
        public System.Windows.Input.ICommand RemoveFileCommand
        {
            get { return m_RemoveFileCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyRemoveFileCommandProperty()
        {
            // Order matters here. The field is cleared and the change raised before Dispose, so a
            // binding that re-reads RemoveFileCommand during the notification gets null rather
            // than a disposed command. A command that is not IDisposable is simply dropped.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempRemoveFileCommand = m_RemoveFileCommand;
            m_RemoveFileCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("RemoveFileCommand");
            IDisposable disposableRemoveFileCommand = tempRemoveFileCommand as IDisposable;
            if (disposableRemoveFileCommand != null)
            {
                disposableRemoveFileCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        public string ViewModelOnlyFilePath
        {
            get
            {
                return m_ViewModelOnlyFilePath;
            }
            set
            {
                // String inequality compares by value. Assigning the same text again, or null over
                // null, raises no event.
                if (m_ViewModelOnlyFilePath != value)
                {
                    m_ViewModelOnlyFilePath = value;
                    RaisePropertyChanged("ViewModelOnlyFilePath");
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool In_DisposeManagedResources)
        {
            // base.Dispose sits in finally, so the base teardown and the release of its native
            // handles still run if anything before it throws.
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
                base.Dispose(In_DisposeManagedResources);
            }
        }

    }

}
