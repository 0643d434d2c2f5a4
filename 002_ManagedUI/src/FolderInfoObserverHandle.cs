/*
 * Holds a pointer to a native folder-info observer block; reset hands that block and a callback
 * table to native code, and Dispose(true) calls Destroy while Dispose(false) calls FinalizeNative.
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
public sealed partial class FolderInfoObserverHandle : IDisposable
  {
  unsafe std.FolderInfoObserverBlock* pPtr;

  public unsafe void reset(ManagedUI.Interop.FolderInfoObserverCallbacks* ptr)
  {
    NativeMethods.ResetFolderInfoObserver(pPtr, ptr);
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
    // SuppressFinalize keeps the runtime from finalizing this handle again.
    GC.SuppressFinalize(this);
  }
  }
