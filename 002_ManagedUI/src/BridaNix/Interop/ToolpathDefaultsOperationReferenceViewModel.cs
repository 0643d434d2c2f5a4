/*
 * Exposes two focus commands for a data grid cell as bindable properties on a view model over a
 * native operation reference. Each setter registers itself with NativeViewModelBase. Base disposal
 * then assigns null through that setter, which disposes the held command by the same path as a
 * normal replacement. Dispose(true) marks the instance as disposed and then hands the rest of the
 * cleanup to the base class.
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


  public class ToolpathDefaultsOperationReferenceViewModel : NativeViewModelBase
  {
    private bool m_IsDisposed;
    private ICommand m_DataGridCellGotFocusCommand;
    private ICommand m_DataGridCellLostFocusCommand;

    [DisplayName("DataGridCellGotFocus")]
    public ICommand DataGridCellGotFocusCommand
    {
      get => this.m_DataGridCellGotFocusCommand;
      private set
      {
        // Only non-null values register, so the null call made during disposal adds nothing. Each
        // non-null assignment adds one more copy of the setter to the combined destroyer; the
        // extra copies find null already stored and do nothing.
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.DataGridCellGotFocusCommand = command));
        ICommand previous = this.m_DataGridCellGotFocusCommand;
        if (previous != value)
        {
          this.m_DataGridCellGotFocusCommand = value;
          this.RaisePropertyChanged(nameof (DataGridCellGotFocusCommand));
          (previous as IDisposable)?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("DataGridCellLostFocus")]
    public ICommand DataGridCellLostFocusCommand
    {
      get => this.m_DataGridCellLostFocusCommand;
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer((Action<ICommand>) (command => this.DataGridCellLostFocusCommand = command));
        ICommand previous = this.m_DataGridCellLostFocusCommand;
        if (previous != value)
        {
          this.m_DataGridCellLostFocusCommand = value;
          this.RaisePropertyChanged(nameof (DataGridCellLostFocusCommand));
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
          // Returning here still runs the finally block, so base.Dispose(true) runs on every call,
          // not only the first.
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
