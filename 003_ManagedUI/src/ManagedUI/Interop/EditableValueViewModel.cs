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
  private ZipToGoWizardManagerViewModel.FileExtractMode m_Value;
  private ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> m_StandardValues;
  private ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> m_RecentValues;
  private readonly NativeValueObserver m_spStandardValuesObserver;
  private readonly NativeValueObserver m_spRecentValuesObserver;

  protected abstract unsafe void AddCollectionValue(
    ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> collection,
    NativeLayouts.Record058* spValue);

  protected abstract unsafe void RemoveCollectionValue(
    ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> collection,
    NativeLayouts.Record058* spValue);

  /// <summary>
  /// Each native observer is released before its holder is reset, so no callback can reach a holder
  /// that has already been cleared.
  /// </summary>
  private unsafe void ReleaseObservers()
  {
    Module1.ReleaseObserver(this.m_spStandardValuesObserver.op_MemberSelection());
    this.m_spStandardValuesObserver.reset();
    Module1.ReleaseObserver(this.m_spRecentValuesObserver.op_MemberSelection());
    this.m_spRecentValuesObserver.reset();
    // The flag is set here and not read in the code shown, so a second call releases the observers
    // again.
    if (this.m_IsDisposed)
      return;
    this.m_IsDisposed = true;
  }

  [DisplayName("EnterKeyCommand")]
  [Category("EditableValue")]
  public ICommand EnterKeyCommand => this.m_EnterKeyCommand;

  private void DestroyEnterKeyCommandProperty()
  {
    // Marks that teardown is in progress; the flag stays set after this method returns.
    this.m_InPropertyDestroyer = true;
    ICommand enterKeyCommand = this.m_EnterKeyCommand;
    // The field is cleared and change is raised before disposal, so bindings let go of the command
    // before it is disposed.
    this.m_EnterKeyCommand = (ICommand) null;
    this.RaisePropertyChanged(nameof (EnterKeyCommand));
    if (enterKeyCommand is IDisposable disposable)
      disposable.Dispose();
    System.GC.KeepAlive((object) this);
  }

  [Category("EditableValue")]
  [DisplayName("DeleteCommand")]
  public ICommand DeleteCommand => this.m_DeleteCommand;

  [Category("EditableValue")]
  public virtual ZipToGoWizardManagerViewModel.FileExtractMode Value
  {
    get => this.m_Value;
    set => this.m_Value = value;
  }

  [Category("EditableValue")]
  public bool IsEnabled
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public bool IsReadOnly
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public bool IsHardLocked
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public bool IsSoftLocked
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public bool HasSyntaxError
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public bool HasValue
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> StandardValues
  {
    get => this.m_StandardValues;
    set => this.m_StandardValues = value;
  }

  [Category("EditableValue")]
  public bool UseRecentValues
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public bool CanRemoveRecentValues
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }

  [Category("EditableValue")]
  public ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> RecentValues
  {
    get => this.m_RecentValues;
    set => this.m_RecentValues = value;
  }

  protected virtual string DebuggerDisplay
  {
    get
    {
      // A Value that has no named member prints as its number, for example {3}.
      string str = "{" + this.Value.ToString() + "}";
      System.GC.KeepAlive((object) this);
      return str;
    }
  }

  /// <summary>
  /// Order on dispose: native observers are released, then the base releases the model, then the
  /// observer holders are disposed, recent before standard.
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
      // On finalization only the base runs; the observer holders finalize on their own.
      base.Dispose(false);
    }
  }
}
