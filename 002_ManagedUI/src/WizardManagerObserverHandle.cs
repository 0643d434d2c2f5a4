/*
 * Holds a pointer to the native wizard manager observer block; reset passes that block and a
 * callback table to native code, and Dispose(true) calls Destroy while Dispose(false) calls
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
public sealed partial class WizardManagerObserverHandle : IDisposable
  {
  unsafe std.WizardManagerObserverBlock* pPtr;

  public unsafe void reset(ManagedUI.Interop.WizardManagerObserverCallbacks* ptr)
  {
    NativeMethods.ResetWizardManagerObserver(pPtr, ptr);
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
