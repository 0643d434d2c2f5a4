/*
 * Owns native storage for a toolpath group. NativeToolpathGroupBase reads the model through
 * GetModel, resets it during its release step and then disposes this handle. op_MemberSelection
 * returns the same pointer as GetModel.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


  public sealed partial class NativeModelHandle : IDisposable
  {
    private unsafe std.NativeModelStorage* pPtr;

    public unsafe IToolpathDefaultsToolpathGroup* GetModel()
    {
      // Requires a non-null pPtr; returns the interface pointer held at the start of the storage.
      IToolpathDefaultsToolpathGroup* model = *(IToolpathDefaultsToolpathGroup**) this.pPtr;
      GC.KeepAlive(this);
      return model;
    }

    [SpecialName]
    public unsafe IToolpathDefaultsToolpathGroup* op_MemberSelection()
    {
      IToolpathDefaultsToolpathGroup* model = *(IToolpathDefaultsToolpathGroup**) this.pPtr;
      GC.KeepAlive(this);
      return model;
    }

    public unsafe void reset()
    {
      // Resets the stored model in place, so later reads return whatever native code leaves there.
      Module1.ResetToolpathGroup(this.pPtr);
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
