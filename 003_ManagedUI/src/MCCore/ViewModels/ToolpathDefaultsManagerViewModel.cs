/*
 * Exposes the native toolpath defaults manager to the UI. The constructor builds four owned
 * members (the library's editable string, the machine group collection and two commands) and
 * registers one destroyer per member with the base class. Each destroyer clears its field, raises
 * PropertyChanged and only then disposes the old object. UsingDefaultsOrigin is read and written
 * on the native model by property name, and the enum command parses its string argument into it.
 * The nested DefaultsOrigin enum is the value type shared with the editable view models.
 */
using BridaNix.ViewModels;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace MCCore.ViewModels
{
  public partial class ToolpathDefaultsManagerViewModel : NativeManagerViewModelBase {
    private bool m_IsDisposed;
    private EditableStringViewModel m_DefaultsLibrary;
    private MachineGroupCollection m_MachineGroups;
    private ICommand m_EnumUsingDefaultsOriginCommand;
    private ICommand m_SelectCustomDefaultsLibraryCommand;
    private ToolpathDefaultsMachineGroupViewModel m_SelectedMachineGroup;

    /// <summary>
    /// Made over the host's toolpath defaults manager: the custom library's file and the machine
    /// groups are the model's, the commands set the origin of the defaults in use or choose the
    /// custom library on the model.
    /// </summary>
    public unsafe ToolpathDefaultsManagerViewModel(IToolpathDefaultsManager* pNativeModel) : base(pNativeModel) {
      // The editable value named "DefaultsLibrary" is taken from the native model and wrapped, and
      // its destroyer is registered right after, so each owned member is paired with its teardown.
      this.m_DefaultsLibrary = new EditableStringViewModel(Module1.GetEditableValue(pNativeModel, "DefaultsLibrary"));
      this.RegisterPropertyDestroyer(this.DestroyDefaultsLibraryProperty);
      // m_MachineGroups is passed by ref so InitializeCollection can set the field directly from
      // the native "MachineGroups" model.
      this.InitializeCollection(ref this.m_MachineGroups, Module1.GetModel<IToolpathDefaultsMachineGroupCollection>(pNativeModel, "MachineGroups"));
      this.RegisterPropertyDestroyer(this.DestroyMachineGroupsProperty);
      // The command hands its string parameter to OnEnumUsingDefaultsOriginCommand.
      this.m_EnumUsingDefaultsOriginCommand = new RelayCommand<string>(this.OnEnumUsingDefaultsOriginCommand);
      this.RegisterPropertyDestroyer(this.DestroyEnumUsingDefaultsOriginCommandProperty);
      this.m_SelectCustomDefaultsLibraryCommand = Module1.NewModelCommand(this.RawNativeModel, "SelectCustomDefaultsLibrary");
      this.RegisterPropertyDestroyer(this.DestroySelectCustomDefaultsLibraryCommandProperty);
    }

    public EditableStringViewModel DefaultsLibrary => this.m_DefaultsLibrary;

    /// <summary>
    /// The origin of the defaults in use, the model's.
    /// </summary>
    public unsafe DefaultsOrigin UsingDefaultsOrigin {
      // Both accessors go to the native model by name on each access; nothing is cached here.
      get => Module1.GetModelValue<DefaultsOrigin>(this.RawNativeModel, "UsingDefaultsOrigin");
      set => Module1.SetModelValue(this.RawNativeModel, "UsingDefaultsOrigin", value);
    }

    private void DestroyDefaultsLibraryProperty() {
      this.m_InPropertyDestroyer = true;
      EditableStringViewModel defaultsLibrary = this.m_DefaultsLibrary;
      // Clearing the field before raising the event means handlers that read DefaultsLibrary get
      // null, and the old object is disposed only after they have run.
      this.m_DefaultsLibrary = null;
      this.RaisePropertyChanged("DefaultsLibrary");
      defaultsLibrary?.Dispose();
      GC.KeepAlive(this);
    }

    public MachineGroupCollection MachineGroups => this.m_MachineGroups;

    private void DestroyMachineGroupsProperty() {
      this.m_InPropertyDestroyer = true;
      MachineGroupCollection machineGroups = this.m_MachineGroups;
      this.m_MachineGroups = null;
      this.RaisePropertyChanged("MachineGroups");
      machineGroups?.Dispose();
      GC.KeepAlive(this);
    }

    public ToolpathDefaultsMachineGroupViewModel SelectedMachineGroup {
      get => this.m_SelectedMachineGroup;
      set {
        // There is no equality check, so assigning the same view model again still raises
        // PropertyChanged.
        this.m_SelectedMachineGroup = value;
        this.RaisePropertyChanged("SelectedMachineGroup");
      }
    }

    [DisplayName("EnumUsingDefaultsOriginCommand")]
    public ICommand EnumUsingDefaultsOriginCommand => this.m_EnumUsingDefaultsOriginCommand;

    private void DestroyEnumUsingDefaultsOriginCommandProperty() {
      this.m_InPropertyDestroyer = true;
      ICommand defaultsOriginCommand = this.m_EnumUsingDefaultsOriginCommand;
      this.m_EnumUsingDefaultsOriginCommand = null;
      this.RaisePropertyChanged("EnumUsingDefaultsOriginCommand");
      (defaultsOriginCommand as IDisposable)?.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("SelectCustomDefaultsLibraryCommand")]
    public ICommand SelectCustomDefaultsLibraryCommand => this.m_SelectCustomDefaultsLibraryCommand;

    private void DestroySelectCustomDefaultsLibraryCommandProperty() {
      this.m_InPropertyDestroyer = true;
      ICommand defaultsLibraryCommand = this.m_SelectCustomDefaultsLibraryCommand;
      this.m_SelectCustomDefaultsLibraryCommand = null;
      this.RaisePropertyChanged("SelectCustomDefaultsLibraryCommand");
      (defaultsLibraryCommand as IDisposable)?.Dispose();
      GC.KeepAlive(this);
    }

    private void OnEnumUsingDefaultsOriginCommand(string value) {
      // Enum.Parse is case-sensitive and accepts names or numbers: "Custom" and "1" both give
      // Custom, "custom" throws ArgumentException, and "7" gives an unnamed value 7 that is still
      // passed to the model.
      this.UsingDefaultsOrigin = (DefaultsOrigin) Enum
        .Parse(ToolpathDefaultsManagerViewModel.DefaultsOrigin.Default.GetType(), 
        value);
      GC.KeepAlive(this);
    }

    public override void RaisePropertyChanged(string propertyName) {
      // Forwards unchanged to the base raise.
      base.RaisePropertyChanged(propertyName);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(
      [MarshalAs(UnmanagedType.I1)] bool disposing) {
      // m_IsDisposed is set only once, and base.Dispose runs in a finally, so base teardown
      // happens even if the flag step throws; the finalizer path only passes false to the base.
      if (disposing) {
        try {
          if (!this.m_IsDisposed) {
            this.m_IsDisposed = true;
          }
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        try {
        }
        finally {
          base.Dispose(false);
        }
      }
    }

    public partial class EditableDefaultsOriginViewModel : EditableEnumValueViewModel {
      private bool m_IsDisposed;

      /// <summary>
      /// Adds no state of its own; value access, the commands and the collections all come from the
      /// base classes.
      /// </summary>
      public unsafe EditableDefaultsOriginViewModel(IToolpathDefaultsManager.IEditableDefaultsOrigin* pNativeModel) : base(pNativeModel) { }

      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose(
        [MarshalAs(UnmanagedType.I1)] bool disposing) {
        if (disposing) {
          try {
            if (!this.m_IsDisposed) {
              this.m_IsDisposed = true;
            }
          }
          finally {
            base.Dispose(true);
          }
        }
        else {
          try {
          }
          finally {
            base.Dispose(false);
          }
        }
      }
    }

    /// <summary>
    /// Default is 0 and Custom is 1; these are the numbers that numeric command strings parse to.
    /// </summary>
    public enum DefaultsOrigin {
      Default = 0,
      Custom = 1,
    }
  }
}
