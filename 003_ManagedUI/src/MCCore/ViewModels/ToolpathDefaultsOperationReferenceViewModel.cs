/*
 * Wraps one native default-operation reference for a data grid row: the name and the selection
 * flag are read from or written to the model on each access, and two cell focus commands are built
 * from the model in the constructor. Each command has its own destroyer that flags teardown, nulls
 * the field, raises PropertyChanged and then disposes the old command if it is disposable. Dispose
 * records a local flag and hands on to the base class for the native release.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace MCCore.ViewModels
{
    public class ToolpathDefaultsOperationReferenceViewModel : NativeOperationReferenceBase
    {
        /// <summary>
        /// Becomes true on the first Dispose(true); nothing else in this class reads it.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Made over a default operation of the host: the cell focus commands run the model's
        /// functions of their names.
        /// </summary>
        public unsafe ToolpathDefaultsOperationReferenceViewModel(IToolpathDefaultsOperationReference* pNativeModel) : base(pNativeModel)
        {
            // Each command is registered for teardown right after it is created, so build and
            // teardown stay paired and Delegate.Combine keeps them in this order.
            m_DataGridCellGotFocusCommand = Module1.NewModelCommand(RawNativeModel, "DataGridCellGotFocus");
            RegisterPropertyDestroyer(DestroyDataGridCellGotFocusCommandProperty);
            m_DataGridCellLostFocusCommand = Module1.NewModelCommand(RawNativeModel, "DataGridCellLostFocus");
            RegisterPropertyDestroyer(DestroyDataGridCellLostFocusCommandProperty);
        }

        /// <summary>
        /// Not cached: each get asks the model, so a rename in the model is seen on the next read.
        /// </summary>
        public unsafe string Name => Module1.GetModelValue<string>(RawNativeModel, "Name");

        /// <summary>
        /// Whether the operation is among the selected ones that DeleteSelectedOperations removes.
        /// </summary>
        public unsafe bool IsSelected
        {
            // Reads and writes go straight to the model; the setter raises no PropertyChanged of
            // its own.
            get => Module1.GetModelValue<bool>(RawNativeModel, "IsSelected");
            set => Module1.SetModelValue(RawNativeModel, "IsSelected", value);
        }
        private ICommand m_DataGridCellGotFocusCommand;
        [DisplayName("DataGridCellGotFocusCommand")]
        public ICommand DataGridCellGotFocusCommand => this.m_DataGridCellGotFocusCommand;
        private void DestroyDataGridCellGotFocusCommandProperty()
        {
            // Teardown is flagged before the field changes.
            m_InPropertyDestroyer = true;
            var oldValue = m_DataGridCellGotFocusCommand;
            m_DataGridCellGotFocusCommand = null;
            // Raised after the field is nulled and before the old command is disposed, so a
            // binding that re-reads gets null rather than a disposed command.
            this.RaisePropertyChanged(nameof( DataGridCellGotFocusCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            // Keeps this object from being collected before the teardown has finished.
            GC.KeepAlive(this);
        }

        private ICommand m_DataGridCellLostFocusCommand;
        [DisplayName("DataGridCellLostFocusCommand")]
        public ICommand DataGridCellLostFocusCommand => this.m_DataGridCellLostFocusCommand;
        private void DestroyDataGridCellLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_DataGridCellLostFocusCommand;
            m_DataGridCellLostFocusCommand = null;
            this.RaisePropertyChanged(nameof( DataGridCellLostFocusCommand ));
            if (oldValue is IDisposable disposableOldValue)
            {
                disposableOldValue.Dispose();
            }

            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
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
                    // In finally so the base class releases the model even if marking the flag
                    // throws.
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
