/*
 * Holds a pointer to the native wizard manager block and returns the interface pointer stored at
 * its start; the wizard manager view model base resets it during OnDispose and then disposes this
 * handle.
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
public sealed partial class WizardManagerNativeHandle : IDisposable
  {
  unsafe std.WizardManagerNative* pPtr;

  public unsafe global::IZipToGoWizardManager* GetModel()
  {
    // The first pointer-sized field of the block is read as the interface pointer, so pPtr must
    // point at a live block.
    return *(global::IZipToGoWizardManager**)pPtr;
  }

  public unsafe global::IZipToGoWizardManager* op_MemberSelection()
  {
    // Gives the same pointer as GetModel.
    return *(global::IZipToGoWizardManager**)pPtr;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetWizardManager(pPtr);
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
    // Keeps the runtime from finalizing this handle after an explicit dispose.
    GC.SuppressFinalize(this);
  }
  }
