/*
 * Adds an assign command to the editable extract-mode view model. The command takes a string,
 * parses it into a FileExtractMode and writes it through the inherited Value setter to the native
 * model. The constructor creates the command and registers a destroyer for it with the base class.
 * The two collection overrides turn a native value record into an enum value by reading the
 * "Value" property of the object the record points to, then add that value to or remove it from
 * the given list.
 */
namespace ManagedUI.Interop;

using MCCore.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

public class AssignableValueViewModel : EditableValueViewModel
{
  private bool m_IsDisposed;
  private ICommand m_AssignValueCommand;

  [DisplayName("AssignValueCommand")]
  [Browsable(false)]
  public ICommand AssignValueCommand => this.m_AssignValueCommand;

  /// <summary>
  /// Nulls the field before raising PropertyChanged, so listeners that re-read AssignValueCommand
  /// get null rather than the old command. Only after that is the old instance disposed, and only
  /// if it implements IDisposable. The flag records that a destroyer has run.
  /// </summary>
  private void DestroyAssignValueCommandProperty()
  {
    this.m_InPropertyDestroyer = true;
    ICommand assignValueCommand = this.m_AssignValueCommand;
    this.m_AssignValueCommand = null;
    this.RaisePropertyChanged(nameof (AssignValueCommand));
    if (assignValueCommand is IDisposable disposable)
      disposable.Dispose();
    System.GC.KeepAlive(this);
  }

  public override ZipToGoWizardManagerViewModel.FileExtractMode Value { get => base.Value; set => base.Value = value; }

  /// <summary>
  /// Made over the model's editable value; AssignValueCommand runs OnAssignValueCommand. A standard
  /// or recent value of the model holds the enum's number.
  /// </summary>
  public unsafe AssignableValueViewModel(global::IZipToGoWizardManager.IEditableFileExtractMode* pNativeModel) : base(pNativeModel)
  {
    m_AssignValueCommand = new RelayCommand<string>(OnAssignValueCommand);
    // RegisterPropertyDestroyer skips a delegate already in its invocation list, so registering
    // this method twice still adds it once.
    RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
  }

  /// <summary>
  /// The record's first field is read as a pointer to the native value object whose "Value"
  /// property holds the enum.
  /// </summary>
  protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> collection, NativeLayouts.FileExtractModeValueRecord* spValue) => collection.Add(Module1.GetModelValue<ZipToGoWizardManagerViewModel.FileExtractMode>(*(void**)spValue, "Value"));

  /// <summary>
  /// ObservableCollection.Remove drops only the first equal element, so a value held twice needs
  /// two removals.
  /// </summary>
  protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZipToGoWizardManagerViewModel.FileExtractMode> collection, NativeLayouts.FileExtractModeValueRecord* spValue) => collection.Remove(Module1.GetModelValue<ZipToGoWizardManagerViewModel.FileExtractMode>(*(void**)spValue, "Value"));

  private void OnAssignValueCommand(string value)
  {
    // Enum.Parse accepts a member name such as "All" or a numeric string. An unknown name throws
    // ArgumentException and a null string throws ArgumentNullException, and in both cases Value is
    // left unchanged.
    this.Value = (ZipToGoWizardManagerViewModel.FileExtractMode) Enum.Parse(ZipToGoWizardManagerViewModel.FileExtractMode.All.GetType(), value);
    System.GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // The managed path marks this object disposed and, through the finally block, always runs base
    // disposal. The finalizer path only forwards false.
    if (disposing)
    {
      try
      {
        if (!this.m_IsDisposed)
          this.m_IsDisposed = true;
      }
      finally
      {
        base.Dispose(true);
      }
    }
    else
    {
      base.Dispose(false);
    }
  }
}
