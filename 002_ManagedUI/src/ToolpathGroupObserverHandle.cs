/*
 * Owns a native observer data block. NativeToolpathGroupBase holds one as its model observer and
 * disposes it after its own release step.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


  public sealed partial class ToolpathGroupObserverHandle : IDisposable
  {
    private unsafe std.NativeObserverDataBlock* pPtr;

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        this.ReleaseOnDispose();
      else
        this.ReleaseOnFinalize();
    }

    public void Dispose()

    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    public unsafe void reset(ManagedUI.Interop.NativeObserverData* ptr)
    {
      // Keeps the current block and passes the new observer data to native code with it.
      Module1.ResetObserverData(this.pPtr, ptr);
      GC.KeepAlive(this);
    }
  }
