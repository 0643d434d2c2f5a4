/*
 * Holds one FileExtractMode value, built on ValueEditorBase with an extra command slot. A private
 * string handler parses an enum name into Value, which is overridden here with its own storage.
 * Dispose only forwards to the base class.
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

    public class AssignValueEditor : ManagedUI.Interop.ValueEditorBase, System.IDisposable {
        private System.Windows.Input.ICommand m_AssignValueCommand;
        /// <summary>
        /// Represents a AssignValue command
        /// </summary>
        [System.ComponentModel.DisplayName("AssignValue")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Each non-null command registers a callback with RegisterCommandDestroyer.
                    // The callback writes back through this same setter, so any later reset also
                    // notifies listeners and disposes the replaced command.
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }

                var oldVal = m_AssignValueCommand;
                // This is a reference comparison. Re-assigning the same instance does nothing, so
                // the live command is never disposed.
                if (oldVal != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");

                    (oldVal as IDisposable)?.Dispose();
                }
                // Keeps this editor reachable until the setter finishes, so it cannot be finalized
                // during the swap.
                GC.KeepAlive(this);
            }
        }

        private void OnAssignValueCommand(System.String value)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name.
            // A numeric string such as "1" is also accepted.
            Value = (MCCore.Interop.ZipToGoWizardManagerViewModel.FileExtractMode)System.Enum.Parse(typeof(MCCore.Interop.ZipToGoWizardManagerViewModel.FileExtractMode), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This auto-property has its own hidden field, so the base m_Value is never written, even
        /// when set through a ValueEditorBase reference. No change notification is raised.
        /// </summary>
        public override MCCore.Interop.ZipToGoWizardManagerViewModel.FileExtractMode Value
        {
            get;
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
                try
                {
                }
                finally
                {
                    // Running base.Dispose(true) in a finally block keeps a thread abort from
                    // interrupting it partway.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);

            }
        }

    }
}
