/*
 * Backs a toolpath group in the toolpath defaults UI with bindable state: a collection of
 * operation reference view models, an editable name used when adding or editing an operation, a
 * popup-open flag and six commands. Every object-valued setter registers itself with
 * NativeToolpathGroupBase, which calls those setters with null at disposal so each held object is
 * disposed. A replacement always stores the new value and raises PropertyChanged before it
 * disposes the previous value. Dispose(true) sets the local flag and then defers to the base class
 * for the actual release.
 */
namespace BridaNix.Interop;

using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Input;


  public class ToolpathDefaultsToolpathGroupViewModel : NativeToolpathGroupBase
  {
    /// <summary>
    /// Set by the first Dispose(true); later calls return early but still reach base.Dispose(true)
    /// through the finally block.
    /// </summary>
    private bool m_IsDisposed;
    private OperationReferenceCollection m_Operations;
    private EditableStringViewModel m_AddEditOperationName;
    private bool m_IsEditOperationPopupOpen;
    private ICommand m_OperationsListGotFocusCommand;
    private ICommand m_OperationsListLostFocusCommand;
    private ICommand m_AddEditOperationCommand;
    private ICommand m_CancelAddEditOperationCommand;
    private ICommand m_EditOperationCommand;
    private ICommand m_DeleteSelectedOperationsCommand;

    public OperationReferenceCollection Operations
    {
      get => this.m_Operations;
      private set
      {
        // Only non-null values register because the base class invokes this setter with null while
        // it enumerates its destroyer list, and adding to that list during the enumeration would
        // throw. Each non-null assignment adds an entry. For example, after setting A and then B
        // there are two entries: the first sets null and disposes B, and the second finds null
        // already stored and does nothing.
        if (value != null)
          this.RegisterOperationsDestroyer((Action<OperationReferenceCollection>) (operations => this.Operations = operations));
        OperationReferenceCollection previous = this.m_Operations;
        // The object casts force a reference comparison, so assigning the same collection again
        // neither raises PropertyChanged nor disposes it.
        if ((object) previous != (object) value)
        {
          this.m_Operations = value;
          this.RaisePropertyChanged(nameof (Operations));
          if (previous != null)
            ((IDisposable) previous).Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel AddEditOperationName
    {
      get => this.m_AddEditOperationName;
      private set
      {
        // Follows the same registration rule as Operations; the setter goes in through its own
        // typed method but lands in the same destroyer list.
        if ((object) value != null)
          this.RegisterEditableStringDestroyer((Action<EditableStringViewModel>) (name => this.AddEditOperationName = name));
        EditableStringViewModel previous = this.m_AddEditOperationName;
        if ((object) previous != (object) value)
        {
          this.m_AddEditOperationName = value;
          this.RaisePropertyChanged(nameof (AddEditOperationName));
          if ((object) previous != null)
            ((IDisposable) previous).Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// The setter is public and holds no owned object, so it registers no destroyer;
    /// PropertyChanged fires only when the value actually changes.
    /// </summary>
    public bool IsEditOperationPopupOpen
    {
      // Marshalled as a one-byte bool for native callers.
      [return: MarshalAs(UnmanagedType.U1)] get => this.m_IsEditOperationPopupOpen;
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        if (this.m_IsEditOperationPopupOpen == value)
          return;
        this.m_IsEditOperationPopupOpen = value;
        this.RaisePropertyChanged(nameof (IsEditOperationPopupOpen));
      }
    }

    [DisplayName("OperationsListGotFocus")]
    public ICommand OperationsListGotFocusCommand
    {
      get => this.m_OperationsListGotFocusCommand;
      private set
      {
        // Command setters are combined into one multicast destroyer rather than the list. A single
        // null call from the base class clears all six commands.
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.OperationsListGotFocusCommand = command));
        ICommand previous = this.m_OperationsListGotFocusCommand;
        if (previous != value)
        {
          this.m_OperationsListGotFocusCommand = value;
          // The replaced command is disposed only if it implements IDisposable; other command
          // types are simply dropped.
          this.RaisePropertyChanged(nameof (OperationsListGotFocusCommand));
          (previous as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("OperationsListLostFocus")]
    public ICommand OperationsListLostFocusCommand
    {
      get => this.m_OperationsListLostFocusCommand;
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.OperationsListLostFocusCommand = command));
        ICommand previous = this.m_OperationsListLostFocusCommand;
        if (previous != value)
        {
          this.m_OperationsListLostFocusCommand = value;
          this.RaisePropertyChanged(nameof (OperationsListLostFocusCommand));
          (previous as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("AddEditOperation")]
    public ICommand AddEditOperationCommand
    {
      get => this.m_AddEditOperationCommand;
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.AddEditOperationCommand = command));
        ICommand previous = this.m_AddEditOperationCommand;
        if (previous != value)
        {
          this.m_AddEditOperationCommand = value;
          this.RaisePropertyChanged(nameof (AddEditOperationCommand));
          (previous as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("CancelAddEditOperation")]
    public ICommand CancelAddEditOperationCommand
    {
      get => this.m_CancelAddEditOperationCommand;
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.CancelAddEditOperationCommand = command));
        ICommand previous = this.m_CancelAddEditOperationCommand;
        if (previous != value)
        {
          this.m_CancelAddEditOperationCommand = value;
          this.RaisePropertyChanged(nameof (CancelAddEditOperationCommand));
          (previous as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("EditOperation")]
    public ICommand EditOperationCommand
    {
      get => this.m_EditOperationCommand;
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.EditOperationCommand = command));
        ICommand previous = this.m_EditOperationCommand;
        if (previous != value)
        {
          this.m_EditOperationCommand = value;
          this.RaisePropertyChanged(nameof (EditOperationCommand));
          (previous as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("DeleteSelectedOperations")]
    public ICommand DeleteSelectedOperationsCommand
    {
      get => this.m_DeleteSelectedOperationsCommand;
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.DeleteSelectedOperationsCommand = command));
        ICommand previous = this.m_DeleteSelectedOperationsCommand;
        if (previous != value)
        {
          this.m_DeleteSelectedOperationsCommand = value;
          this.RaisePropertyChanged(nameof (DeleteSelectedOperationsCommand));
          (previous as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // As in the operation reference view model, this return still runs the finally block, so
          // base cleanup repeats on every call.
          if (this.m_IsDisposed)
            return;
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
