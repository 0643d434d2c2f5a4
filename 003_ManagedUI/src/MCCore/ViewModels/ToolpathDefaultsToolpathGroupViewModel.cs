/*
 * Presents a native toolpath group to the UI: its name, its default operations as a collection
 * view model, an editable name for adding or editing an operation, a popup flag and six commands
 * that call model functions. The constructor builds each member and registers its destroyer
 * straight away; each destroyer flags teardown, clears the field, raises PropertyChanged and then
 * disposes the old value. The popup flag is the only state held purely on the managed side.
 * Disposal records a flag and passes on to the base class, which releases the native model and its
 * observer.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace MCCore.ViewModels
{
    public class ToolpathDefaultsToolpathGroupViewModel : NativeToolpathGroupBase
    {
        /// <summary>
        /// Becomes true on the first Dispose(true); it does not stop later calls from reaching the
        /// base class.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Made over a toolpath group of the host: its default operations and the name to enter
        /// are the model's; the list focus, add/edit, cancel, edit and delete commands run the model's
        /// functions.
        /// </summary>
        public unsafe ToolpathDefaultsToolpathGroupViewModel(IToolpathDefaultsToolpathGroup* pNativeModel) : base(pNativeModel)
        {
            // The collection comes through the base class's InitializeOperations, which casts the
            // collection pointer, wraps it and assigns m_Operations through ref.
            InitializeOperations(ref m_Operations, Module1.GetModel<IToolpathDefaultsOperationReferenceCollection>(pNativeModel, "Operations"));
            RegisterPropertyDestroyer(DestroyOperationsProperty);
            // Wraps the model's editable value, so text typed here goes to the model rather than
            // to a local string.
            m_AddEditOperationName = new ManagedUI.Interop.EditableStringViewModel(Module1.GetEditableValue(pNativeModel, "AddEditOperationName"));
            RegisterPropertyDestroyer(DestroyAddEditOperationNameProperty);
            // Commands are built on RawNativeModel; the order of registration here is the order
            // they appear in the destroyer multicast.
            m_OperationsListGotFocusCommand = Module1.NewModelCommand(RawNativeModel, "OperationsListGotFocus");
            RegisterPropertyDestroyer(DestroyOperationsListGotFocusCommandProperty);
            m_OperationsListLostFocusCommand = Module1.NewModelCommand(RawNativeModel, "OperationsListLostFocus");
            RegisterPropertyDestroyer(DestroyOperationsListLostFocusCommandProperty);
            m_AddEditOperationCommand = Module1.NewModelCommand(RawNativeModel, "AddEditOperation");
            RegisterPropertyDestroyer(DestroyAddEditOperationCommandProperty);
            m_CancelAddEditOperationCommand = Module1.NewModelCommand(RawNativeModel, "CancelAddEditOperation");
            RegisterPropertyDestroyer(DestroyCancelAddEditOperationCommandProperty);
            m_EditOperationCommand = Module1.NewModelCommand(RawNativeModel, "EditOperation");
            RegisterPropertyDestroyer(DestroyEditOperationCommandProperty);
            m_DeleteSelectedOperationsCommand = Module1.NewModelCommand(RawNativeModel, "DeleteSelectedOperations");
            RegisterPropertyDestroyer(DestroyDeleteSelectedOperationsCommandProperty);
        }

        /// <summary>
        /// Read from the model on each get; no change notice is raised here.
        /// </summary>
        public unsafe string Name => Module1.GetModelValue<string>(RawNativeModel, "Name");
        private ManagedUI.Interop.OperationCollectionViewModel m_Operations;
        public ManagedUI.Interop.OperationCollectionViewModel Operations
        {
            get
            {
                return this.m_Operations;
            }
        }
        /// <summary>
        /// A plain null check suffices here because the collection view model is disposed directly,
        /// unlike the commands, which are only disposed if they implement IDisposable.
        /// </summary>
        private void DestroyOperationsProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_Operations;
            m_Operations = null;
            // Raised while the old collection is still alive, so handlers reacting to the change
            // run before it is disposed.
            this.RaisePropertyChanged(nameof( Operations ));
            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        private ManagedUI.Interop.EditableStringViewModel m_AddEditOperationName;
        public ManagedUI.Interop.EditableStringViewModel AddEditOperationName => this.m_AddEditOperationName;
        private void DestroyAddEditOperationNameProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_AddEditOperationName;
            m_AddEditOperationName = null;
            // Same string as nameof(AddEditOperationName), given as a literal.
            this.RaisePropertyChanged("AddEditOperationName");
            if (oldValue != null)
            {
                oldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Held only on the managed side; no model call reads or writes it.
        /// </summary>
        private bool m_IsEditOperationPopupOpen;
        public bool IsEditOperationPopupOpen
        {
            // Marshalled as a one-byte bool for native callers, as is the setter's value.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_IsEditOperationPopupOpen;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Only a real change raises: setting false when already false raises nothing,
                // going from false to true raises once.
                if (this.m_IsEditOperationPopupOpen != value)
                {
                    this.m_IsEditOperationPopupOpen = value;
                    this.RaisePropertyChanged("IsEditOperationPopupOpen");
                }
            }
        }
        /// <summary>
        /// Each command below follows one pattern: built in the constructor, exposed read-only, and
        /// torn down by its own destroyer.
        /// </summary>
        private ICommand m_OperationsListGotFocusCommand;
        [DisplayName("OperationsListGotFocusCommand")]
        public ICommand OperationsListGotFocusCommand => this.m_OperationsListGotFocusCommand;
        private void DestroyOperationsListGotFocusCommandProperty()
        {
            // Teardown is flagged before the field is touched, as in every destroyer here.
            m_InPropertyDestroyer = true;
            var oldValue = m_OperationsListGotFocusCommand;
            m_OperationsListGotFocusCommand = null;
            this.RaisePropertyChanged(nameof( OperationsListGotFocusCommand ));
            // Disposed only when the command also implements IDisposable; a plain ICommand is
            // simply released.
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            // Keeps this object reachable until teardown of the field is done.
            GC.KeepAlive(this);
        }

        private ICommand m_OperationsListLostFocusCommand;
        [DisplayName("OperationsListLostFocusCommand")]
        public ICommand OperationsListLostFocusCommand => this.m_OperationsListLostFocusCommand;
        private void DestroyOperationsListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_OperationsListLostFocusCommand;
            m_OperationsListLostFocusCommand = null;
            this.RaisePropertyChanged(nameof( OperationsListLostFocusCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_AddEditOperationCommand;
        [DisplayName("AddEditOperationCommand")]
        public ICommand AddEditOperationCommand => this.m_AddEditOperationCommand;
        private void DestroyAddEditOperationCommandProperty()
        {
            // Same order as the other destroyers: flag, take the old value, null the field,
            // notify, dispose.
            m_InPropertyDestroyer = true;
            var oldValue = m_AddEditOperationCommand;
            m_AddEditOperationCommand = null;
            this.RaisePropertyChanged(nameof( AddEditOperationCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            // Keeps this object reachable until the old command is disposed.
            GC.KeepAlive(this);
        }

        private ICommand m_CancelAddEditOperationCommand;
        [DisplayName("CancelAddEditOperationCommand")]
        public ICommand CancelAddEditOperationCommand => this.m_CancelAddEditOperationCommand;
        private void DestroyCancelAddEditOperationCommandProperty()
        {
            // The field is cleared before notifying, so bindings that re-read get null.
            m_InPropertyDestroyer = true;
            var oldValue = m_CancelAddEditOperationCommand;
            m_CancelAddEditOperationCommand = null;
            this.RaisePropertyChanged(nameof( CancelAddEditOperationCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_EditOperationCommand;
        [DisplayName("EditOperationCommand")]
        public ICommand EditOperationCommand => this.m_EditOperationCommand;
        private void DestroyEditOperationCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EditOperationCommand;
            m_EditOperationCommand = null;
            this.RaisePropertyChanged(nameof( EditOperationCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            // Keeps this object alive through the dispose of the old command.
            GC.KeepAlive(this);
        }

        private ICommand m_DeleteSelectedOperationsCommand;
        [DisplayName("DeleteSelectedOperationsCommand")]
        public ICommand DeleteSelectedOperationsCommand => this.m_DeleteSelectedOperationsCommand;
        private void DestroyDeleteSelectedOperationsCommandProperty()
        {
            // Same four steps as the others; the flag is set first so teardown is marked before
            // any notification goes out.
            m_InPropertyDestroyer = true;
            var oldValue = m_DeleteSelectedOperationsCommand;
            m_DeleteSelectedOperationsCommand = null;
            this.RaisePropertyChanged(nameof( DeleteSelectedOperationsCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            // Keeps this object reachable to the end of the teardown.
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the flag is set and the base release follows in finally; otherwise
            // the call goes straight to base.Dispose(false).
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
