/*
 * Owns a native value observer record. op_MemberSelection reads the model proxy pointer stored
 * first in it, reset hands the record to the native reset, and Dispose chooses managed or native
 * teardown by its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class ValueObserverHandle : IDisposable {
  private unsafe ValueObserverRecord* pPtr;

  [SpecialName]
  public unsafe NativeModelProxy* op_MemberSelection() {
    // Needs a live record, because pPtr is dereferenced directly.
    NativeModelProxy* proxy = *(NativeModelProxy**) this.pPtr;
    GC.KeepAlive(this);
    return proxy;
  }

  public unsafe void reset() {
    Module1.ResetValueObserverHandle(this.pPtr);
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
