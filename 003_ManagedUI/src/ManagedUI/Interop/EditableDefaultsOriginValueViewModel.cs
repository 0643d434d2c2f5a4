/*
 * Base for editable values of type DefaultsOrigin backed by a native editable value. Scalar
 * properties such as Value, IsEnabled and the lock flags read and write the native model by name
 * on each access, with nothing cached. The StandardValues and RecentValues lists are managed
 * copies kept in step by two value observers, whose callbacks go to abstract add and remove
 * methods that a subclass implements. Disposal detaches and resets both observers first, then runs
 * base teardown, then disposes the observer handles.
 */
using MCCore.ViewModels;
using NativeLayouts;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop {
  [DebuggerDisplay("{DebuggerDisplay,nq}")]
  public abstract class EditableDefaultsOriginValueViewModel : NativeViewModelBase, IDisposable {
    private bool m_IsDisposed;
    private ICommand m_EnterKeyCommand;
    private ICommand m_DeleteCommand;
    private ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> m_StandardValues;
    private ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> m_RecentValues;
    /// <summary>
    /// Each observer handle owns the native subscription for one named collection and is disposed
    /// last.
    /// </summary>
    private readonly global::ValueObserverHandle m_spStandardValuesObserver;
    private readonly global::ValueObserverHandle m_spRecentValuesObserver;

    /// <summary>
    /// Made over the model's editable value; the standard and recent values follow the model's,
    /// each added or removed through AddCollectionValue and RemoveCollectionValue.
    /// </summary>
    protected unsafe EditableDefaultsOriginValueViewModel(global::IToolpathDefaultsManager.IEditableDefaultsOrigin* pNativeModel) : base(pNativeModel)
    {
      // The lists are created before the observers so a callback always finds a list to change.
      m_StandardValues = new System.Collections.ObjectModel.ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin>();
      m_RecentValues = new System.Collections.ObjectModel.ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin>();
      // The callbacks read m_StandardValues when they run, not when they are made, so a list
      // assigned later through the setter is the one that receives changes. The raw value pointer
      // is cast to DefaultsOriginValueRecord before the abstract method sees it.
      m_spStandardValuesObserver = new global::ValueObserverHandle(pNativeModel, "StandardValues", spValue => AddCollectionValue(m_StandardValues, (NativeLayouts.DefaultsOriginValueRecord*)spValue), spValue => RemoveCollectionValue(m_StandardValues, (NativeLayouts.DefaultsOriginValueRecord*)spValue));
      m_spRecentValuesObserver = new global::ValueObserverHandle(pNativeModel, "RecentValues", spValue => AddCollectionValue(m_RecentValues, (NativeLayouts.DefaultsOriginValueRecord*)spValue), spValue => RemoveCollectionValue(m_RecentValues, (NativeLayouts.DefaultsOriginValueRecord*)spValue));
    }

    /// <summary>
    /// Target of each observer's first callback; a subclass turns the record into an entry of the
    /// given list.
    /// </summary>
    protected abstract unsafe void AddCollectionValue(
      ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> collection,
      DefaultsOriginValueRecord* spValue);

    /// <summary>
    /// Target of each observer's second callback; the subclass removes the matching entry.
    /// </summary>
    protected abstract unsafe void RemoveCollectionValue(
      ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> collection,
      DefaultsOriginValueRecord* spValue);

    private unsafe void DisposeManaged() {
      // Each observer is detached from the native side before its handle is reset; these four
      // steps run on every call, and only the flag below is set once.
      Module1.DetachValueObserverHandle(this.m_spStandardValuesObserver.op_MemberSelection());
      this.m_spStandardValuesObserver.reset();
      Module1.DetachValueObserverHandle(this.m_spRecentValuesObserver.op_MemberSelection());
      this.m_spRecentValuesObserver.reset();
      if (this.m_IsDisposed)
        return;
      this.m_IsDisposed = true;
    }

    [Category("EditableValue")]
    [DisplayName("EnterKeyCommand")]
    public ICommand EnterKeyCommand => this.m_EnterKeyCommand;

    private void DestroyEnterKeyCommandProperty() {
      // Follows the same destroyer pattern as the other properties: set the flag, clear the field,
      // notify, then dispose the old command.
      this.m_InPropertyDestroyer = true;
      ICommand enterKeyCommand = this.m_EnterKeyCommand;
      this.m_EnterKeyCommand = null;
      this.RaisePropertyChanged("EnterKeyCommand");
      (enterKeyCommand as IDisposable)?.Dispose();
      GC.KeepAlive(this);
    }

    [DisplayName("DeleteCommand")]
    [Category("EditableValue")]
    public ICommand DeleteCommand => this.m_DeleteCommand;

    [Category("EditableValue")]
    public virtual unsafe ToolpathDefaultsManagerViewModel.DefaultsOrigin Value {
      // Virtual so a subclass can wrap access; the native model is read by name on each get.
      get => Module1.GetModelValue<ToolpathDefaultsManagerViewModel.DefaultsOrigin>(RawNativeModel, "Value");
      set => Module1.SetModelValue(RawNativeModel, "Value", value);
    }

    [Category("EditableValue")]
    public unsafe bool IsEnabled { get => Module1.GetModelValue<bool>(RawNativeModel, "IsEnabled"); set => Module1.SetModelValue(RawNativeModel, "IsEnabled", value); }

    [Category("EditableValue")]
    public unsafe bool IsReadOnly { get => Module1.GetModelValue<bool>(RawNativeModel, "IsReadOnly"); set => Module1.SetModelValue(RawNativeModel, "IsReadOnly", value); }

    [Category("EditableValue")]
    public unsafe bool IsHardLocked { get => Module1.GetModelValue<bool>(RawNativeModel, "IsHardLocked"); set => Module1.SetModelValue(RawNativeModel, "IsHardLocked", value); }

    [Category("EditableValue")]
    public unsafe bool IsSoftLocked { get => Module1.GetModelValue<bool>(RawNativeModel, "IsSoftLocked"); set => Module1.SetModelValue(RawNativeModel, "IsSoftLocked", value); }

    [Category("EditableValue")]
    public unsafe bool HasSyntaxError { get => Module1.GetModelValue<bool>(RawNativeModel, "HasSyntaxError"); set => Module1.SetModelValue(RawNativeModel, "HasSyntaxError", value); }

    [Category("EditableValue")]
    public unsafe bool HasValue { get => Module1.GetModelValue<bool>(RawNativeModel, "HasValue"); set => Module1.SetModelValue(RawNativeModel, "HasValue", value); }

    [Category("EditableValue")]
    public ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> StandardValues {
      get => this.m_StandardValues;
      // Replacing the list raises no PropertyChanged, so a binding keeps the old list until it
      // reads again, while the observers feed the new one.
      set => this.m_StandardValues = value;
    }

    [Category("EditableValue")]
    public unsafe bool UseRecentValues { get => Module1.GetModelValue<bool>(RawNativeModel, "UseRecentValues"); set => Module1.SetModelValue(RawNativeModel, "UseRecentValues", value); }

    [Category("EditableValue")]
    public unsafe bool CanRemoveRecentValues { get => Module1.GetModelValue<bool>(RawNativeModel, "CanRemoveRecentValues"); set => Module1.SetModelValue(RawNativeModel, "CanRemoveRecentValues", value); }

    [Category("EditableValue")]
    public ObservableCollection<ToolpathDefaultsManagerViewModel.DefaultsOrigin> RecentValues {
      get => this.m_RecentValues;
      set => this.m_RecentValues = value;
    }

    protected virtual string DebuggerDisplay {
      get {
        // Shows the value in braces; for example, Custom gives {Custom} and an unnamed 5 gives
        // {5}.
        string str = "{" + this.Value.ToString() + "}";
        GC.KeepAlive(this);
        return str;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(
      [MarshalAs(UnmanagedType.I1)] bool disposing) {
      // Disposal runs in this order: DisposeManaged, base teardown, then the recent-values
      // observer and the standard-values observer. Each step sits in a finally, so a throw in one
      // does not skip the rest. The finalizer path only calls base.Dispose(false).
      if (disposing) {
        try {
          this.DisposeManaged();
        }
        finally {
          try {
            base.Dispose(true);
          }
          finally {
            try {
              ((IDisposable) this.m_spRecentValuesObserver).Dispose();
            }
            finally {
              ((IDisposable) this.m_spStandardValuesObserver).Dispose();
            }
          }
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
