/*
 * Holds a pointer to a native folder-info block and returns the interface pointer kept at its
 * start; the folder-info view model base resets it during OnDispose and only then disposes this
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
public sealed partial class FolderInfoNativeHandle : IDisposable
  {
  unsafe std.FolderInfoModelNative* pPtr;

  public unsafe global::IZipToGoFolderInfo* GetModel()
  {
    // The first pointer-sized field of the block is read as the interface pointer, so pPtr has to
    // point at a live block.
    return *(global::IZipToGoFolderInfo**)pPtr;
  }

  public unsafe global::IZipToGoFolderInfo* op_MemberSelection()
  {
    // Gives the same pointer as GetModel.
    return *(global::IZipToGoFolderInfo**)pPtr;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetFolderInfoModel(pPtr);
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
    // Stops the runtime from finalizing this handle once it has been disposed explicitly.
    GC.SuppressFinalize(this);
  }
  }
