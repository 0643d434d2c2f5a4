/*
 * Holds a pointer to a native file-extract-mode block and hands out the interface pointer stored
 * at its start; the file-extract-mode view model base reads that pointer, calls reset while it is
 * being disposed, and then disposes this handle.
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
public sealed partial class FileExtractModeNativeHandle : IDisposable
  {
  unsafe std.FileExtractModeNative* pPtr;

  public unsafe IZipToGoWizardManager.IEditableFileExtractMode* GetModel()
  {
    // Reads the first pointer-sized field of the block as the interface pointer, so pPtr must
    // point at a live block when this is called.
    return *(IZipToGoWizardManager.IEditableFileExtractMode**)pPtr;
  }

  public unsafe IZipToGoWizardManager.IEditableFileExtractMode* op_MemberSelection()
  {
    // Gives the same pointer as GetModel.
    return *(IZipToGoWizardManager.IEditableFileExtractMode**)pPtr;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetFileExtractMode(pPtr);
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
    // After the full dispose, SuppressFinalize stops the runtime from finalizing this handle
    // later.
    GC.SuppressFinalize(this);
  }
  }
