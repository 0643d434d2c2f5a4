/*
 * Holds a pointer to a native observer record and exposes the native observer stored in its first
 * field. It can reset that record or release it. Dispose(true) releases through ReleaseOnDispose,
 * and the false path uses ReleaseOnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeValueObserver : IDisposable
{
  private unsafe NativeLayouts.NativeValueObserverRecord* pPtr;

  [SpecialName]
  public unsafe ManagedUI.Interop.ValueObserverNative* op_MemberSelection()
  {
    // The observer pointer is read from the record on each call rather than cached, so it reflects
    // any reset.
    ManagedUI.Interop.ValueObserverNative* pt = *(ManagedUI.Interop.ValueObserverNative**) this.pPtr;
    System.GC.KeepAlive(this);
    return pt;
  }

  public unsafe void reset()
  {
    Module1.ResetPointer(this.pPtr);
    System.GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      this.ReleaseOnDispose();
    }
    else
    {
      this.ReleaseOnFinalize();
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }
}
