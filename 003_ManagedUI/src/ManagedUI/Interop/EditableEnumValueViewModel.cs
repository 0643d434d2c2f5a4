/*
 * Adds the enum-specific parts to the editable DefaultsOrigin value: an assign command that parses
 * its string argument into Value, and add and remove callbacks that read the native value record's
 * "Value" and change the managed list.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Input;
using MCCore.ViewModels;

namespace ManagedUI.Interop {
  public abstract class EditableEnumValueViewModel : EditableDefaultsOriginValueViewModel {
    private bool m_IsDisposed;
    private ICommand m_AssignValueCommand;

    [DisplayName("AssignValueCommand")]
    [Browsable(false)]
    public ICommand AssignValueCommand => this.m_AssignValueCommand;

    private void DestroyAssignValueCommandProperty() {
      this.m_InPropertyDestroyer = true;
      ICommand assignValueCommand = this.m_AssignValueCommand;
      this.m_AssignValueCommand = null;
      this.RaisePropertyChanged("AssignValueCommand");
      (assignValueCommand as IDisposable)?.Dispose();
      GC.KeepAlive(this);
    }

    public override ToolpathDefaultsManagerViewModel.DefaultsOrigin Value { get => base.Value; set => base.Value = value; }

    /// <summary>
    /// Made over the model's editable value; AssignValueCommand runs OnAssignValueCommand. A standard
    /// or recent value of the model holds the enum's number.
    /// </summary>
    protected unsafe EditableEnumValueViewModel(global::IToolpathDefaultsManager.IEditableDefaultsOrigin* pNativeModel) : base(pNativeModel)
    {
      // The destroyer is registered with the base right after the command it clears.
      m_AssignValueCommand = new RelayCommand<string>(OnAssignValueCommand);
      RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
    }

    /// <summary>
    /// The record's first field points at the native value object, whose "Value" property gives the
    /// enum entry to append; duplicate values are appended too.
    /// </summary>
    protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> collection, NativeLayouts.DefaultsOriginValueRecord* spValue) => collection.Add(Module1.GetModelValue<ToolpathDefaultsManagerViewModel.DefaultsOrigin>(*(void**)spValue, "Value"));

    /// <summary>
    /// Collection.Remove drops only the first equal entry and does nothing if none matches; for
    /// example, removing Default from [Default, Custom, Default] leaves [Custom, Default].
    /// </summary>
    protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> collection, NativeLayouts.DefaultsOriginValueRecord* spValue) => collection.Remove(Module1.GetModelValue<ToolpathDefaultsManagerViewModel.DefaultsOrigin>(*(void**)spValue, "Value"));

    private void OnAssignValueCommand(string value) {
      // Parsed like the manager's command: "Default" or "0" gives Default, and an unknown name
      // throws ArgumentException.
      this.Value = (ToolpathDefaultsManagerViewModel.DefaultsOrigin) Enum.Parse(ToolpathDefaultsManagerViewModel.DefaultsOrigin.Default.GetType(), value);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(
      [MarshalAs(UnmanagedType.I1)] bool disposing) {
      if (disposing) {
        try {
          // Only marks the flag; the real teardown is in the base Dispose, reached through the
          // finally.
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
}
