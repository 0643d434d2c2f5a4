/*
 * Owns native storage for a machine group and exposes the interface pointer it holds. GetModel and
 * op_MemberSelection read the same stored pointer, reset asks native code to reset that storage,
 * and Dispose releases it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


  public sealed partial class NativeMachineGroupHandle : IDisposable
  {
    private unsafe std.NativeMachineStorage* pPtr;

    public unsafe IToolpathDefaultsMachineGroup* GetModel()
    {
      // Requires a non-null pPtr; returns the interface pointer stored at the start of the
      // storage.
      IToolpathDefaultsMachineGroup* model = *(IToolpathDefaultsMachineGroup**) this.pPtr;
      GC.KeepAlive(this);
      return model;
    }

    [SpecialName]
    public unsafe IToolpathDefaultsMachineGroup* op_MemberSelection()
    {
      IToolpathDefaultsMachineGroup* model = *(IToolpathDefaultsMachineGroup**) this.pPtr;
      GC.KeepAlive(this);
      return model;
    }

    public unsafe void reset()
    {
      // Resets the stored model in place without releasing this handle.
      Module1.ResetMachineGroup(this.pPtr);
      GC.KeepAlive(this);
    }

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
  }
