/*
 * Owns a native observer record: reset passes it to the native reset, and Dispose(true) takes the
 * managed path while Dispose(false) releases the native side.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeObserverHandle : IDisposable
{
  private unsafe NativeObserverRecord* pPtr;

  public unsafe void reset()
  {
    Module1.ResetNativeObserverHandle(this.pPtr);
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
