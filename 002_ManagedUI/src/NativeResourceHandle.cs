/*
 * Owns a native settings data block. reset passes new settings data to native code, and Dispose
 * releases the block.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


  public sealed partial class NativeResourceHandle : IDisposable
  {
    private unsafe std.NativeSettingsDataBlock* pPtr;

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

    public unsafe void reset(ManagedUI.Interop.NativeSettingsData* ptr)
    {
      // Keeps the current block and hands the new settings pointer to native code along with it.
      Module1.ResetSettingsData(this.pPtr, ptr);
      GC.KeepAlive(this);
    }
  }
