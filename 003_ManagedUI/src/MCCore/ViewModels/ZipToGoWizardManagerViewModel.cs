/*
 * Exposes the native ZipToGo wizard manager to the wizard's pages. The constructor creates every
 * command, editable value, collection and folder view model from the native model by name. Right
 * after each field is set, it registers a destroyer that clears that field, announces the change
 * and lets go of the old value. Mode and StartUpPageIndex have no field; they are read from the
 * native model on every access. The OK, Apply, Cancel and Help commands are destroyed by
 * hand-written methods, and every other field goes through the generic DestroyProperty. Dispose
 * only records the managed dispose and then always defers to the base.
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
    /// <summary>
    /// Wizard view model exposing the dialog commands OK, Apply, Cancel and Help over the native
    /// wizard manager, and what its pages show: the mode, the zip file, the files to compress, the
    /// file type and machine group options, the zip's entries, the destination and the extract mode.
    /// </summary>
    public class ZipToGoWizardManagerViewModel : ZipToGoWizardManagerModelBase, IDisposable
    {
        #region Fields

        /// <summary>
        /// Set on the first Dispose(true) and never cleared; nothing else in this class reads it.
        /// </summary>
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
        private System.Windows.Input.ICommand m_SetModeCommand;
        private System.Windows.Input.ICommand m_AddFileCommand;
        private EditableFileFilterViewModel m_ZipFile;
        private FileInfoCollectionModel m_FilesToCompress;
        private FileInfoCollectionModel m_CompressedFiles;
        private FileTypeOptionReferenceCollectionModel m_FileTypeOptions;
        private MachineGroupOptionReferenceCollectionModel m_MachineGroupOptions;
        private ZipToGoFolderInfoViewModel m_DestinationFolderInfo;
        private EditableFileExtractModeViewModel m_ExtractMode;
        private EditableBoolViewModel m_OverwriteExistingFiles;
        private EditableBoolViewModel m_SkipOlderFiles;
        private EditableBoolViewModel m_ExtractAsFlatView;

        #endregion

        /// <summary>
        /// What the wizard's model can do on the files: the dialog's commands and the mode are its
        /// functions, the options and files its collections, the rest its editable values.
        /// </summary>
        public unsafe ZipToGoWizardManagerViewModel(global::NativeWizardManagerHandle spNativeModel)
            : base(spNativeModel)
        {
            // The typed native pointer is taken from the handle once. The commands and the scalar
            // values go through RawNativeModel, while the editable values and collections are
            // looked up on this pointer.
            IZipToGoWizardManager* model = spNativeModel.GetNativePointer();
            // Each command is created first and its destroyer registered straight after it. This
            // pairs every field with exactly one destroyer.
            m_OKCommand = Module1.NewModelCommand(RawNativeModel, "OK");
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_ApplyCommand = Module1.NewModelCommand(RawNativeModel, "Apply");
            RegisterPropertyDestroyer(DestroyApplyCommandProperty);
            m_CancelCommand = Module1.NewModelCommand(RawNativeModel, "Cancel");
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            m_HelpCommand = Module1.NewModelCommand(RawNativeModel, "Help");
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
            m_SetModeCommand = Module1.NewModelCommand(RawNativeModel, "SetMode");
            // From here on the destroyers are lambdas over DestroyProperty. Each one captures its
            // field by ref and passes the property name that is announced when the field is
            // cleared.
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_SetModeCommand, "SetModeCommand"));
            m_AddFileCommand = Module1.NewModelCommand(RawNativeModel, "AddFile");
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_AddFileCommand, "AddFileCommand"));
            m_ZipFile = new EditableFileFilterViewModel(Module1.GetEditableValue(model, "ZipFile"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_ZipFile, "ZipFile"));
            // The two file lists are built by the same initializer from two differently named
            // native collections.
            InitializeFileInfoCollection(ref m_FilesToCompress, Module1.GetModel<IZipToGoFileInfoCollection>(model, "FilesToCompress"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_FilesToCompress, "FilesToCompress"));
            InitializeFileInfoCollection(ref m_CompressedFiles, Module1.GetModel<IZipToGoFileInfoCollection>(model, "CompressedFiles"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_CompressedFiles, "CompressedFiles"));
            // Each native option proxy the collection hands over is cast to the option reference
            // interface and wrapped as a FileTypeOptionViewModel.
            InitializeFileTypeOptionReferences(ref m_FileTypeOptions, Module1.GetModel<IZipToGoFileTypeOptionReferenceCollection>(model, "FileTypeOptions"), proxy => new FileTypeOptionViewModel((IZipToGoFileTypeOptionReference*)proxy), 0);
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_FileTypeOptions, "FileTypeOptions"));
            InitializeMachineGroupOptionReferences(ref m_MachineGroupOptions, Module1.GetModel<IZipToGoMachineGroupOptionReferenceCollection>(model, "MachineGroupOptions"), proxy => new FileTypeOptionViewModel((IZipToGoFileTypeOptionReference*)proxy), 0);
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_MachineGroupOptions, "MachineGroupOptions"));
            // The destination folder's native model is first put into a NativeFolderInfoHandle,
            // and the view model is built over that handle rather than over the raw pointer.
            m_DestinationFolderInfo = new ZipToGoFolderInfoViewModel(new global::NativeFolderInfoHandle(Module1.GetModel<IZipToGoFolderInfo>(model, "DestinationFolderInfo")));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_DestinationFolderInfo, "DestinationFolderInfo"));
            // ExtractMode's editable value is cast to the nested IEditableFileExtractMode type
            // that its view model's constructor requires.
            m_ExtractMode = new EditableFileExtractModeViewModel((IZipToGoWizardManager.IEditableFileExtractMode*)Module1.GetEditableValue(model, "ExtractMode"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_ExtractMode, "ExtractMode"));
            // The three extract options are plain editable booleans, each read from the native
            // model under its own name.
            m_OverwriteExistingFiles = new EditableBoolViewModel(Module1.GetEditableValue(model, "OverwriteExistingFiles"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_OverwriteExistingFiles, "OverwriteExistingFiles"));
            m_SkipOlderFiles = new EditableBoolViewModel(Module1.GetEditableValue(model, "SkipOlderFiles"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_SkipOlderFiles, "SkipOlderFiles"));
            m_ExtractAsFlatView = new EditableBoolViewModel(Module1.GetEditableValue(model, "ExtractAsFlatView"));
            RegisterPropertyDestroyer(() => DestroyProperty(ref m_ExtractAsFlatView, "ExtractAsFlatView"));
        }

        /// <summary>
        /// How the wizard is used: Create, Edit, ExtractContent or ExtractZip.
        /// </summary>
        public unsafe string Mode => Module1.GetModelValue<string>(RawNativeModel, "Mode");

        /// <summary>
        /// The page the model asks the wizard to open on (read by the extract page).
        /// </summary>
        public unsafe int StartUpPageIndex => Module1.GetModelValue<int>(RawNativeModel, "StartUpPageIndex");

        /// <summary>
        /// Each getter below returns its field as it stands; nothing here recreates a field after
        /// its destroyer has run.
        /// </summary>
        public System.Windows.Input.ICommand SetModeCommand => m_SetModeCommand;

        public System.Windows.Input.ICommand AddFileCommand => m_AddFileCommand;

        public EditableFileFilterViewModel ZipFile => m_ZipFile;

        public FileInfoCollectionModel FilesToCompress => m_FilesToCompress;

        public FileInfoCollectionModel CompressedFiles => m_CompressedFiles;

        public FileTypeOptionReferenceCollectionModel FileTypeOptions => m_FileTypeOptions;

        public MachineGroupOptionReferenceCollectionModel MachineGroupOptions => m_MachineGroupOptions;

        public ZipToGoFolderInfoViewModel DestinationFolderInfo => m_DestinationFolderInfo;

        public EditableFileExtractModeViewModel ExtractMode => m_ExtractMode;

        public EditableBoolViewModel OverwriteExistingFiles => m_OverwriteExistingFiles;

        public EditableBoolViewModel SkipOlderFiles => m_SkipOlderFiles;

        public EditableBoolViewModel ExtractAsFlatView => m_ExtractAsFlatView;

        /// <summary>
        /// The destroyers' pattern for the properties above: clear the field, announce it, then
        /// dispose the old value.
        /// </summary>
        private void DestroyProperty<T>(ref T field, string propertyName) where T : class
        {
            // This sets the inherited flag first, then passes the field and RaisePropertyChanged
            // to Module1.DestroyProperty. GC.KeepAlive stops this object from being collected
            // until that call has finished.
            this.m_InPropertyDestroyer = true;
            Module1.DestroyProperty(ref field, RaisePropertyChanged, propertyName);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This returns null once DestroyOKCommandProperty has cleared the field.
        /// </summary>
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyOKCommandProperty()
        {
            // The four hand-written destroyers all follow the same steps; only the field and the
            // name they announce differ.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempOKCommand = m_OKCommand;
            // The field is cleared before the change is announced. A binding that rereads
            // OKCommand on the notice then gets null rather than a command that is about to be
            // disposed.
            m_OKCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("OKCommand");
            // The old command is disposed only if it implements IDisposable; any other command is
            // simply dropped.
            IDisposable disposableOKCommand = tempOKCommand as IDisposable;
            if (disposableOKCommand != null)
            {
                disposableOKCommand.Dispose();
            }
            // This keeps the view model alive until its field has been cleared and disposed.
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyApplyCommandProperty()
        {
            // Same steps as the OK command's destroyer, for ApplyCommand.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempApplyCommand = m_ApplyCommand;
            m_ApplyCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposableApplyCommand = tempApplyCommand as IDisposable;
            if (disposableApplyCommand != null)
            {
                disposableApplyCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyCancelCommandProperty()
        {
            // Same steps, for CancelCommand.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempCancelCommand = m_CancelCommand;
            m_CancelCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("CancelCommand");
            IDisposable disposableCancelCommand = tempCancelCommand as IDisposable;
            if (disposableCancelCommand != null)
            {
                disposableCancelCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyHelpCommandProperty()
        {
            // Same steps, for HelpCommand.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempHelpCommand = m_HelpCommand;
            m_HelpCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("HelpCommand");
            IDisposable disposableHelpCommand = tempHelpCommand as IDisposable;
            if (disposableHelpCommand != null)
            {
                disposableHelpCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        #region Construction/destruction

        /// <summary>
        /// The attribute lets this method's handlers see corrupted-state exceptions raised while
        /// disposing. The finally below relies on that.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool In_DisposeManagedResources)
        {
            try
            {
                // Only a managed dispose records the flag. A finalizer call, with false, goes
                // straight to the base.
                if (In_DisposeManagedResources == true)
                {
                    // A second Dispose(true) finds the flag already set and changes nothing here.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                // This sits in finally, so the base's release runs on both the managed and the
                // finalizer path, even if the code above throws.
                base.Dispose(In_DisposeManagedResources);
            }
        }

        #endregion

        /// <summary>
        /// Which entries of the zip are extracted.
        /// </summary>
        public enum FileExtractMode
        {
            /// <summary>
            /// All takes every entry of the zip, Selected only the entries chosen on the page.
            /// </summary>
            All,
            Selected
        }

        /// <summary>
        /// This adds nothing to AssignableValueViewModel except a constructor that takes the native
        /// extract-mode value as its typed pointer.
        /// </summary>
        public class EditableFileExtractModeViewModel : AssignableValueViewModel
        {
            public unsafe EditableFileExtractModeViewModel(IZipToGoWizardManager.IEditableFileExtractMode* pNativeModel) : base(pNativeModel) { }
        }

    }

}
