/*
 * Owns a 16-byte native block that wraps a data pointer. The constructor and op_Assign both
 * allocate and construct a block, freeing it if construction throws. op_Assign also releases any
 * block it replaces, and GetWrapped reads the stored pointer back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


  public sealed partial class NativeWrappingHandle : IDisposable
  {
    private unsafe std.NativeWrappedDataBlock* pPtr;

    public unsafe std.NativeWrappedData* GetWrapped()
    {
      // Requires a non-null pPtr; returns the pointer stored in the block's first field.
      std.NativeWrappedData* wrapped = *(std.NativeWrappedData**) this.pPtr;
      GC.KeepAlive(this);
      return wrapped;
    }

    [SpecialName]
    public unsafe NativeWrappingHandle op_Assign(std.NativeWrappedData* ptr)
    {
      // A null allocation leaves result null, and pPtr then becomes null.
      std.NativeWrappedDataBlock* block = (std.NativeWrappedDataBlock*) Module1.@new(16UL);
      bool flag = false;
      std.NativeWrappedDataBlock* result;
      try
      {
        result = block == null ? (std.NativeWrappedDataBlock*) null : Module1.ConstructWrappedDataBlock(block, ptr);
        flag = true;
      }
      finally
      {
        // The block is freed only when construction throws; after success, result owns it.
        if (!flag)
          Module1.delete((void*) block, 16UL);
      }
      // pPtr is only assigned after construction succeeds, so on an exception the handle keeps its
      // earlier pointer; else that earlier block and its wrapped data are released first.
      if (this.pPtr != null)
        this.ReleaseOnDispose();
      this.pPtr = result;
      GC.KeepAlive(this);
      return this;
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

    /// <summary>
    /// Repeats op_Assign's allocation without releasing anything beforehand, since pPtr starts out
    /// null.
    /// </summary>
    public unsafe NativeWrappingHandle(std.NativeWrappedData* ptr)
    {
      std.NativeWrappedDataBlock* block = (std.NativeWrappedDataBlock*) Module1.@new(16UL);
      bool flag = false;
      std.NativeWrappedDataBlock* result;
      try
      {
        result = block == null ? (std.NativeWrappedDataBlock*) null : Module1.ConstructWrappedDataBlock(block, ptr);
        flag = true;
      }
      finally
      {
        if (!flag)
          Module1.delete((void*) block, 16UL);
      }
      // A failed construction throws before this point, so the handle is never left holding a
      // freed block.
      this.pPtr = result;
      GC.KeepAlive(this);
    }
  }
