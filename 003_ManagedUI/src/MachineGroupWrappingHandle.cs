/*
 * Owns a 16-byte native record built around a wrapped target. The constructor allocates and
 * constructs it, GetNativePointer reads the target pointer stored first in it, and reset and the
 * two Dispose paths hand it to native or managed teardown.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class MachineGroupWrappingHandle : IDisposable
{
  private unsafe MachineGroupWrappingRecord* pPtr;

  public unsafe NativeWrappedTarget* GetNativePointer()
  {
    NativeWrappedTarget* target = *(NativeWrappedTarget**) this.pPtr;
    GC.KeepAlive(this);
    return target;
  }

  public unsafe void reset()
  {
    Module1.ResetMachineGroupWrapping(this.pPtr);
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

  public unsafe MachineGroupWrappingHandle(NativeWrappedTarget* t)
  {
    // 16 bytes are allocated and then constructed in place; if construction throws, constructed
    // stays false and the finally frees the block with the same size.
    MachineGroupWrappingRecord* allocated = (MachineGroupWrappingRecord*) Module1.@new(16UL);
    bool constructed = false;
    MachineGroupWrappingRecord* holder;
    try
    {
      if (allocated != null)
      {
        holder = Module1.ConstructMachineGroupWrapping(allocated, t);
      }
      else
      {
        // A null allocation leaves pPtr null, with nothing to free.
        holder = null;
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
        Module1.delete(allocated, 16UL);
    }
    this.pPtr = holder;
  }
}
