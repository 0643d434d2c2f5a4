/*
 * Two view models over a native editable defaults-origin value. EditableValueViewModel holds an
 * enter-key command, a DefaultsOrigin value and plain state flags, and AssignValueViewModel adds
 * an assign command whose handler parses a string into Value. Each command setter that receives a
 * non-null command registers itself with the base command destroyer, so base disposal later calls
 * it with null. That call raises PropertyChanged and disposes the replaced command. Both Dispose
 * overrides pass their flag to the base unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCore.Interop;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Base for editable settings: adds an enter-key command and a DefaultsOrigin value on top of
    /// the native view model base.
    /// </summary>
    public abstract class EditableValueViewModel : EditableDefaultsOriginViewModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        private MCCore.Interop.ToolpathDefaultsManagerViewModel.DefaultsOrigin m_Value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            // Registered with the command destroyer so that disposal sets this to null and
            // disposes the old command.
            private set
            {
                if (value != null)
                {
                    // Each non-null assignment adds another setter. If a command is set twice,
                    // disposal calls the setter twice: the first call clears and disposes it, and
                    // the second sees null equal to null and does nothing.
                    RegisterCommandDestroyer(setter: new Action<ICommand>(v => EnterKeyCommand = v));
                }
                // Assigning the instance already held raises nothing and does not dispose the
                // command that is still in use.
                if (!object.ReferenceEquals(m_EnterKeyCommand, value))
                {
                    var oldValue = m_EnterKeyCommand;
                    m_EnterKeyCommand = value;
                    // The notice goes out before the old command is disposed, so bindings release
                    // it first.
                    RaisePropertyChanged("EnterKeyCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public virtual MCCore.Interop.ToolpathDefaultsManagerViewModel.DefaultsOrigin Value
        {
            get
            {
                return m_Value;
            }
            // Stores the value without raising PropertyChanged.
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// These flags are auto-properties, so changing one raises no PropertyChanged.
        /// </summary>
        public bool IsEnabled
        {
            get;
            set;
        }

        public bool IsHardLocked
        {
            get;
            set;
        }

        public bool IsSoftLocked
        {
            get;
            set;
        }

        public bool HasSyntaxError
        {
            get;
            set;
        }

        public bool HasValue
        {
            get;
            set;
        }

        /// <summary>
        /// Native release happens only when true reaches the base; false passes through and
        /// releases nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }

    }

    public class AssignValueViewModel : EditableValueViewModel
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    // This registers the same way as the enter-key setter, so disposal clears this
                    // command as well.
                    RegisterCommandDestroyer(setter: new Action<ICommand>(v => AssignValueCommand = v));
                }
                if (!object.ReferenceEquals(m_AssignValueCommand, value))
                {
                    var oldValue = m_AssignValueCommand;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        /// <summary>
        /// This auto-property hides the base field, so the base getter and setter are not used
        /// through this type.
        /// </summary>
        public override MCCore.Interop.ToolpathDefaultsManagerViewModel.DefaultsOrigin Value { get; set; }

        /// <summary>
        /// Only member names of DefaultsOrigin parse; other strings throw.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse also accepts a numeric string such as "2", giving that value even if no
            // member has it. A null argument throws ArgumentNullException.
            Value = (MCCore.Interop.ToolpathDefaultsManagerViewModel.DefaultsOrigin)Enum.Parse(typeof(MCCore.Interop.ToolpathDefaultsManagerViewModel.DefaultsOrigin), value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
