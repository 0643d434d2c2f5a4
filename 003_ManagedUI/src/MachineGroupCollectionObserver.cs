/*
 * Owns a native observer record for a machine group collection. Both accessors read the collection
 * proxy pointer stored first in the record, reset hands the record to the native reset, and
 * Dispose(true) takes the managed path while Dispose(false) releases the native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class MachineGroupCollectionObserver : IDisposable
{
  private unsafe MachineGroupCollectionObserverRecord* pPtr;

  public unsafe NativeCollectionProxy* GetNativePointer()
  {
    NativeCollectionProxy* proxy = *(NativeCollectionProxy**) this.pPtr;
    GC.KeepAlive(this);
    return proxy;
  }

  [SpecialName]
  public unsafe NativeCollectionProxy* op_MemberSelection()
  {
    // Same read as GetNativePointer.
    NativeCollectionProxy* proxy = *(NativeCollectionProxy**) this.pPtr;
    GC.KeepAlive(this);
    return proxy;
  }

  public unsafe void reset()
  {
    Module1.ResetMachineGroupCollectionObserver(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
  {
    if (disposing)
      this.DisposeManaged();
    else
    {
      this.ReleaseNative();
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
