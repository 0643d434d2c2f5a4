/*
 * Exposes a toolpath defaults manager to the UI as bindable properties and commands. Each owned
 * property (library, machine group collection, warning flag and warning message) and each command
 * uses one setter pattern. A non-null value registers the setter itself for later teardown, and a
 * changed reference is stored. PropertyChanged is then raised, and only after that is the replaced
 * value disposed. Teardown can later clear every member by calling its setter with null. The
 * selected machine group is only stored and announced, and managed disposal runs
 * Dispose_Impl_clientcode before handing off to the base class.
 */
using System;
using System.ComponentModel;
using ManagedUI.Interop;


namespace MCCore.Interop
{
    public partial class ToolpathDefaultsManagerViewModel : NativeViewModelBase
    {
        /// <summary>
        /// Adds only a disposal override to AssignValueViewModel: the first managed Dispose sets
        /// the flag, and every call is forwarded to the base with the same disposing value.
        /// </summary>
        public class EditableDefaultsOriginViewModel : ManagedUI.Interop.AssignValueViewModel
        {
            private bool m_IsDisposed = false;

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    base.Dispose(true);
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }

        private bool m_IsDisposed = false;

        private void Dispose_Impl_clientcode()
        {
        }

        #region Properties

        public EditableStringViewModel DefaultsLibrary
        {
            get
            {
                return m_DefaultsLibrary;
            }
            private set
            {
                // The lambda calls this same setter, so a later call with null swaps in null and
                // disposes the current library. Registering only for non-null values means that
                // null call does not register again.
                if (value != null)
                {
                    RegisterPropertyDestroyer(new Action<EditableStringViewModel>(v => DefaultsLibrary = v));
                }
                var oldValue = m_DefaultsLibrary;
                // Reference comparison: assigning the instance already held does nothing, so it is
                // neither announced again nor disposed. The old value is disposed after the event,
                // so listeners see the new value before the old one is torn down.
                if (!object.ReferenceEquals(oldValue, value))
                {
                    m_DefaultsLibrary = value;
                    RaisePropertyChanged("DefaultsLibrary");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }

        public ManagedUI.Interop.ReadOnlyMachineGroupCollection MachineGroups
        {
            get
            {
                return m_MachineGroups;
            }
            private set
            {
                if (value != null)
                {
                    // Same pattern as DefaultsLibrary. Replacing the collection disposes the old
                    // one, and that collection's own disposal disposes every item it holds.
                    RegisterPropertyDestroyer(new Action<ManagedUI.Interop.ReadOnlyMachineGroupCollection>(v => MachineGroups = v));
                }
                var oldValue = m_MachineGroups;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    m_MachineGroups = value;
                    RaisePropertyChanged("MachineGroups");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }

        public MCCore.Interop.ToolpathDefaultsMachineGroupViewModel SelectedMachineGroup
        {
            get
            {
                return m_SelectedMachineGroup;
            }
            // Unlike the owned properties, nothing is registered, the reference is not compared
            // and the old value is not disposed. Every assignment raises SelectedMachineGroup,
            // even one that repeats the same item.
            set
            {
                m_SelectedMachineGroup = value;
                RaisePropertyChanged("SelectedMachineGroup");
            }

        }

        public EditableBoolViewModel MachineGroupsHasWarning
        {
            get
            {
                return m_MachineGroupsHasWarning;
            }
            private set
            {
                if (value != null)
                {
                    // Same register, compare, raise, then dispose pattern as DefaultsLibrary, so
                    // the old flag object is disposed when it is replaced or cleared.
                    RegisterPropertyDestroyer(new Action<EditableBoolViewModel>(v => MachineGroupsHasWarning = v));
                }
                var oldValue = m_MachineGroupsHasWarning;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    m_MachineGroupsHasWarning = value;
                    RaisePropertyChanged("MachineGroupsHasWarning");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }

        public EditableStringViewModel MachineGroupsWarningMessage
        {
            get
            {
                return m_MachineGroupsWarningMessage;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer(new Action<EditableStringViewModel>(v => MachineGroupsWarningMessage = v));
                }
                var oldValue = m_MachineGroupsWarningMessage;
                if (!object.ReferenceEquals(oldValue, value))
                {
                    m_MachineGroupsWarningMessage = value;
                    RaisePropertyChanged("MachineGroupsWarningMessage");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }

        /// <summary>
        /// Held as ICommand, which is not IDisposable; disposal on replacement depends on the
        /// runtime type.
        /// </summary>
        System.Windows.Input.ICommand m_EnumUsingDefaultsOriginCommand;

        /// <summary>
        /// Command EnumUsingDefaultsOrigin
        /// </summary>
        [DisplayName("EnumUsingDefaultsOrigin")]
        public System.Windows.Input.ICommand EnumUsingDefaultsOriginCommand
        {
            get
            {
                return m_EnumUsingDefaultsOriginCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Commands go to RegisterCommandDestroyer rather than the property destroyer.
                    // Invoking the lambda with null clears this command and disposes the one it
                    // held.
                    RegisterCommandDestroyer(setter: new Action<System.Windows.Input.ICommand>(v => EnumUsingDefaultsOriginCommand = v));
                }
                if (!object.ReferenceEquals(m_EnumUsingDefaultsOriginCommand, value))
                {
                    var oldValue = m_EnumUsingDefaultsOriginCommand;
                    m_EnumUsingDefaultsOriginCommand = value;
                    // The event fires before the old command is disposed. The cast skips disposal
                    // for commands that do not implement IDisposable, and null becomes a no-op
                    // through the null-conditional call.
                    RaisePropertyChanged("EnumUsingDefaultsOriginCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        System.Windows.Input.ICommand m_SelectCustomDefaultsLibraryCommand;

        /// <summary>
        /// Command SelectCustomDefaultsLibrary
        /// </summary>
        [DisplayName("SelectCustomDefaultsLibrary")]
        public System.Windows.Input.ICommand SelectCustomDefaultsLibraryCommand
        {
            get
            {
                return m_SelectCustomDefaultsLibraryCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same registration and replacement rules as EnumUsingDefaultsOriginCommand.
                    RegisterCommandDestroyer(setter: new Action<System.Windows.Input.ICommand>(v => SelectCustomDefaultsLibraryCommand = v));
                }
                if (!object.ReferenceEquals(m_SelectCustomDefaultsLibraryCommand, value))
                {
                    var oldValue = m_SelectCustomDefaultsLibraryCommand;
                    m_SelectCustomDefaultsLibraryCommand = value;
                    RaisePropertyChanged("SelectCustomDefaultsLibraryCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        /// <summary>
        /// Maps a command parameter string onto DefaultsOrigin by name: "Custom" yields Custom, and
        /// "0" yields Default. The match is case-sensitive. An unknown name throws
        /// ArgumentException and null throws ArgumentNullException, while a numeric string outside
        /// the members, such as "5", is accepted as an undefined value.
        /// </summary>
        private void OnEnumUsingDefaultsOriginCommand(string value)
        {
            UsingDefaultsOrigin = (ToolpathDefaultsManagerViewModel.DefaultsOrigin)Enum.Parse(typeof(ToolpathDefaultsManagerViewModel.DefaultsOrigin), value);
        }

        #endregion

        #region Raise Events

        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }

        private ManagedUI.Interop.EditableStringViewModel m_DefaultsLibrary;

        private ManagedUI.Interop.ReadOnlyMachineGroupCollection m_MachineGroups;

        private MCCore.Interop.ToolpathDefaultsMachineGroupViewModel m_SelectedMachineGroup;

        private ManagedUI.Interop.EditableBoolViewModel m_MachineGroupsHasWarning;

        private ManagedUI.Interop.EditableStringViewModel m_MachineGroupsWarningMessage;

        /// <summary>
        /// Values follow declaration order, Default 0 and Custom 1, which is what numeric
        /// parameters to OnEnumUsingDefaultsOriginCommand parse to.
        /// </summary>
        public enum DefaultsOrigin
        {
            Default,
            Custom
        }

        #endregion

        /// <summary>
        /// Only the managed path runs Dispose_Impl_clientcode, and it does so before the base
        /// teardown. The finalizer path goes straight to the base with false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose_Impl_clientcode();
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
