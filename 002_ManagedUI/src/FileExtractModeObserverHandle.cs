/*
 * Holds a pointer to a native observer block for the file extract mode; reset passes that block
 * and a callback table to native code, and Dispose(true) calls Destroy while Dispose(false) calls
 * FinalizeNative.
 */
using System;
using System.Security;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;
using CNCSoftware.MVVM;
using MCCore.Interop;
using ManagedUI.Interop;
public sealed partial class FileExtractModeObserverHandle : IDisposable
  {
  unsafe std.FileExtractModeObserverBlock* pPtr;

  public unsafe void reset(ManagedUI.Interop.FileExtractModeObserverCallbacks* ptr)
  {
    NativeMethods.ResetFileExtractModeObserver(pPtr, ptr);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(bool disposing)
  {
    if (disposing)
    {
      Destroy();
    }
    else
    {
      FinalizeNative();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    // SuppressFinalize follows Dispose(true) so the runtime will not finalize this handle
    // afterwards.
    GC.SuppressFinalize(this);
  }
  }
