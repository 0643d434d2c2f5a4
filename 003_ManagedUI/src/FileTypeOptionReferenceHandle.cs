/*
 * Wraps a pointer to a native record whose first field holds an interface pointer.
 * GetNativePointer and op_MemberSelection both read that field, reset hands the record to the
 * native reset, and Dispose(true) takes the managed path while Dispose(false) releases the native
 * side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class FileTypeOptionReferenceHandle : IDisposable {
  private unsafe FileTypeOptionReferenceRecord* pPtr;

  public unsafe IZipToGoFileTypeOptionReference* GetNativePointer() {
    // Dereferences the record directly, so pPtr must point at a live record here.
    IZipToGoFileTypeOptionReference* reference = *(IZipToGoFileTypeOptionReference**) this.pPtr;
    // Keeps this object reachable until the read is done, so the garbage collector cannot treat it
    // as dead mid-call.
    GC.KeepAlive(this);
    return reference;
  }

  [SpecialName]
  public unsafe IZipToGoFileTypeOptionReference* op_MemberSelection() {
    IZipToGoFileTypeOptionReference* reference = *(IZipToGoFileTypeOptionReference**) this.pPtr;
    GC.KeepAlive(this);
    return reference;
  }

  public unsafe void reset() {
    Module1.ResetFileTypeOptionReference(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) {
    if (disposing)
      this.DisposeManaged();
    else {
      this.ReleaseNative();
    }
  }

  public void Dispose() {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
