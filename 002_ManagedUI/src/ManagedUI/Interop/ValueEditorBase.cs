/*
 * Base for editors that hold a single FileExtractMode value. It adds an EnterKeyCommand slot, the
 * value itself, and plain state flags for enabled, hard and soft locks, syntax errors and presence
 * of a value. The command setter works in a fixed order: register a destroyer callback, store and
 * announce the new command, then dispose the one it replaced. Derived editors may override Value
 * and chain their Dispose into this class, which forwards to FileExtractModeViewModelBase.
 */
namespace ManagedUI.Interop {
    using CNCSoftware.MVVM;
    using ManagedUI.Shared.Services;
    using ManagedUI.Shared.View;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Input;
    using Shared;
    using Task = System.Threading.Tasks.Task;
    using System.Windows;
    using MCCore.Interop;

    public abstract class ValueEditorBase : FileExtractModeViewModelBase, System.IDisposable {
        /// <summary>
        /// Written only by the private EnterKeyCommand setter, so every replacement goes through
        /// the notify-and-dispose logic.
        /// </summary>
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        /// <summary>
        /// Used only by the virtual Value accessors; an override that supplies its own storage
        /// leaves it untouched.
        /// </summary>
        private MCCore.Interop.ZipToGoWizardManagerViewModel.FileExtractMode m_Value;

        /// <summary>
        /// Represents a Enter command
        /// </summary>
        [System.ComponentModel.DisplayName("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // The registered callback assigns through this setter, so a destroyer that
                    // resets the command also raises PropertyChanged and disposes the old
                    // instance.
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }

                var oldVal = m_EnterKeyCommand;
                // Assigning the instance already held is a no-op. Otherwise the new command is
                // stored and announced before the old one is disposed, so listeners never see a
                // disposed command.
                if (oldVal != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");

                    (oldVal as IDisposable)?.Dispose();
                }
                // Keeps this object alive until the end of the setter so finalization cannot
                // overlap the swap.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Represents a Value
        /// </summary>
        public virtual MCCore.Interop.ZipToGoWizardManagerViewModel.FileExtractMode Value
        {
            get
            {
                return m_Value;
            }
            // Stores without raising PropertyChanged, unlike the command setter, so bound views do
            // not learn of changes made here.
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// Represents a IsEnabled
        /// </summary>
        public bool IsEnabled
        {
            // MarshalAs U1 makes this bool cross native boundaries as a single byte. The same
            // applies to the other flag properties below.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Represents a IsHardLocked
        /// </summary>
        public bool IsHardLocked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Represents a IsSoftLocked
        /// </summary>
        public bool IsSoftLocked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Represents a HasSyntaxError
        /// </summary>
        public bool HasSyntaxError
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Represents a HasValue
        /// </summary>
        public bool HasValue
        {
            // Plain flag with no link to Value. Setting Value does not set it, so callers keep the
            // two in step.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Dispose the object
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The empty try places the base call in a finally block, which a thread abort
                // cannot cut short.
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: no managed cleanup, only the base release, still guarded by a
                // finally block.
                try { }
                finally
                {
                    base.Dispose(false);

                }
            }
        }

    }
}
