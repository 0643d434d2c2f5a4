/*
 * Wraps a native editable extract-mode value for binding. Value and the lock, error and
 * recent-value flags read and write the native model by property name on every access, with
 * nothing cached here. The standard and recent value lists are managed ObservableCollections kept
 * in step with the native model by two observers made in the constructor. Their add and remove
 * callbacks hand each native record to the abstract AddCollectionValue and RemoveCollectionValue.
 * Disposal releases and resets both observers, runs base disposal, and then disposes the observer
 * wrappers.
 */
namespace ManagedUI.Interop;

using MCCore.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class EditableValueViewModel : NativeViewModel, IDisposable
{
  private bool m_IsDisposed;
  private ICommand m_EnterKeyCommand;
  private ICommand m_DeleteCommand;
  private ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> m_StandardValues;
  private ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> m_RecentValues;
  /// <summary>
  /// Each observer watches one named collection on the native model. Both are released in
  /// ReleaseObservers before their wrappers are disposed.
  /// </summary>
  private readonly NativeValueObserver m_spStandardValuesObserver;
  private readonly NativeValueObserver m_spRecentValuesObserver;

  /// <summary>
  /// Made over the model's editable value; the standard and recent values follow the model's,
  /// each added or removed through AddCollectionValue and RemoveCollectionValue.
  /// </summary>
  protected unsafe EditableValueViewModel(global::IZipToGoWizardManager.IEditableFileExtractMode* pNativeModel) : base(pNativeModel)
  {
    m_StandardValues = new System.Collections.ObjectModel.ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode>();
    m_RecentValues = new System.Collections.ObjectModel.ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode>();
    // The lambdas read m_StandardValues and m_RecentValues when a callback fires, not when they
    // are created. Assigning a new list through StandardValues or RecentValues therefore sends
    // later updates to the new list. Each spValue is cast to the typed record pointer that the
    // overrides expect.
    m_spStandardValuesObserver = new NativeValueObserver(pNativeModel, "StandardValues", spValue => AddCollectionValue(m_StandardValues, (NativeLayouts.FileExtractModeValueRecord*)spValue), spValue => RemoveCollectionValue(m_StandardValues, (NativeLayouts.FileExtractModeValueRecord*)spValue));
    m_spRecentValuesObserver = new NativeValueObserver(pNativeModel, "RecentValues", spValue => AddCollectionValue(m_RecentValues, (NativeLayouts.FileExtractModeValueRecord*)spValue), spValue => RemoveCollectionValue(m_RecentValues, (NativeLayouts.FileExtractModeValueRecord*)spValue));
  }

  /// <summary>
  /// Called from both observers' add callbacks; the override turns one record into an enum value
  /// and adds it to the list it is given.
  /// </summary>
  protected abstract unsafe void AddCollectionValue(
    ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> collection,
    NativeLayouts.FileExtractModeValueRecord* spValue);

  protected abstract unsafe void RemoveCollectionValue(
    ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> collection,
    NativeLayouts.FileExtractModeValueRecord* spValue);

  /// <summary>
  /// op_MemberSelection reads the native observer through the held record, so each release must
  /// come before the matching reset. The disposed flag is set once, however often this runs.
  /// </summary>
  private unsafe void ReleaseObservers()
  {
    Module1.ReleaseObserver(this.m_spStandardValuesObserver.op_MemberSelection());
    this.m_spStandardValuesObserver.reset();
    Module1.ReleaseObserver(this.m_spRecentValuesObserver.op_MemberSelection());
    this.m_spRecentValuesObserver.reset();
    if (this.m_IsDisposed)
      return;
    this.m_IsDisposed = true;
  }

  [DisplayName("EnterKeyCommand")]
  [Category("EditableValue")]
  public ICommand EnterKeyCommand => this.m_EnterKeyCommand;

  /// <summary>
  /// Same order as the other destroyers: the field is nulled, the change is raised, and the old
  /// command is disposed if it is disposable.
  /// </summary>
  private void DestroyEnterKeyCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand enterKeyCommand = this.m_EnterKeyCommand;
    this.m_EnterKeyCommand = null;
    this.RaisePropertyChanged(nameof (EnterKeyCommand));
    if (enterKeyCommand is IDisposable disposable)
      disposable.Dispose();
    System.GC.KeepAlive(this);
  }

  [Category("EditableValue")]
  [DisplayName("DeleteCommand")]
  public ICommand DeleteCommand => this.m_DeleteCommand;

  /// <summary>
  /// Virtual so the subclass can override it. Each get reads and each set writes the native model's
  /// "Value" property, so two reads can differ if the model changed in between.
  /// </summary>
  [Category("EditableValue")]
  public virtual unsafe ZipToGoWizardManagerViewModel.FileExtractMode Value
  {
    get => Module1.GetModelValue<ZipToGoWizardManagerViewModel.FileExtractMode>(RawNativeModel, "Value");
    set => Module1.SetModelValue(RawNativeModel, "Value", value);
  }

  [Category("EditableValue")]
  public unsafe bool IsEnabled
  {
    // The bool flags marshal as one byte across this boundary, and like Value each access goes to
    // the native model by name.
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsEnabled");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsEnabled", value);
  }

  [Category("EditableValue")]
  public unsafe bool IsReadOnly
  {
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsReadOnly");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsReadOnly", value);
  }

  [Category("EditableValue")]
  public unsafe bool IsHardLocked
  {
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsHardLocked");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsHardLocked", value);
  }

  [Category("EditableValue")]
  public unsafe bool IsSoftLocked
  {
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "IsSoftLocked");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "IsSoftLocked", value);
  }

  [Category("EditableValue")]
  public unsafe bool HasSyntaxError
  {
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "HasSyntaxError");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "HasSyntaxError", value);
  }

  [Category("EditableValue")]
  public unsafe bool HasValue
  {
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "HasValue");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "HasValue", value);
  }

  /// <summary>
  /// Unlike the flags, this list lives on the managed side and is filled by the standard-values
  /// observer. The setter only swaps the reference and raises no PropertyChanged.
  /// </summary>
  [Category("EditableValue")]
  public ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> StandardValues
  {
    get => this.m_StandardValues;
    set => this.m_StandardValues = value;
  }

  [Category("EditableValue")]
  public unsafe bool UseRecentValues
  {
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "UseRecentValues");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "UseRecentValues", value);
  }

  [Category("EditableValue")]
  public unsafe bool CanRemoveRecentValues
  {
    [return: MarshalAs(UnmanagedType.U1)] get => Module1.GetModelValue<bool>(RawNativeModel, "CanRemoveRecentValues");
    [param: MarshalAs(UnmanagedType.U1)] set => Module1.SetModelValue(RawNativeModel, "CanRemoveRecentValues", value);
  }

  [Category("EditableValue")]
  public ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> RecentValues
  {
    get => this.m_RecentValues;
    set => this.m_RecentValues = value;
  }

  /// <summary>
  /// Produces text such as {All} from the current Value, which is read from the native model.
  /// KeepAlive holds this object until the read is done.
  /// </summary>
  protected virtual string DebuggerDisplay
  {
    get
    {
      string str = "{" + this.Value.ToString() + "}";
      System.GC.KeepAlive(this);
      return str;
    }
  }

  /// <summary>
  /// The order is: release the observers, run base disposal, then dispose the recent and standard
  /// observer wrappers. The nested finally blocks run each later step even if an earlier one
  /// throws, and the false path only forwards to the base.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        this.ReleaseObservers();
      }
      finally
      {
        try
        {
          base.Dispose(true);
        }
        finally
        {
          try
          {
            ((IDisposable) this.m_spRecentValuesObserver).Dispose();
          }
          finally
          {
            ((IDisposable) this.m_spStandardValuesObserver).Dispose();
          }
        }
      }
    }
    else
    {
      base.Dispose(false);
    }
  }
}
