/*
 * Owns a 16-byte native block that holds a pointer to collection data. op_Assign builds a new
 * block before releasing the current one, op_MemberSelection reads the stored data pointer, and
 * reset passes a new data pointer to native code while keeping the same block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


  public sealed partial class NativeCollectionHandle : IDisposable
  {
    private unsafe std.NativeCollectionDataBlock* pPtr;

    [SpecialName]
    public unsafe NativeCollectionHandle op_Assign(ManagedUI.Interop.NativeCollectionData* ptr)
    {
      // If the allocation returns null, result stays null and pPtr becomes null.
      std.NativeCollectionDataBlock* block = (std.NativeCollectionDataBlock*) Module1.@new(16UL);
      bool flag = false;
      std.NativeCollectionDataBlock* result;
      try
      {
        result = block == null ? (std.NativeCollectionDataBlock*) null : Module1.ConstructCollectionDataBlock(block, ptr);
        flag = true;
      }
      finally
      {
        // The block is freed here only when construction throws; on success, result owns it.
        if (!flag)
          Module1.delete((void*) block, 16UL);
      }
      // Assigns pPtr only after construction completes, so a failure leaves pPtr at its previous
      // value; else the previous block is released first.
      if (this.pPtr != null)
        this.ReleaseOnDispose();
      this.pPtr = result;
      GC.KeepAlive(this);
      return this;
    }

    [SpecialName]
    public unsafe ManagedUI.Interop.NativeCollectionData* op_MemberSelection()
    {
      // Reads the data pointer stored in the block's first field; pPtr must be non-null.
      ManagedUI.Interop.NativeCollectionData* data = *(ManagedUI.Interop.NativeCollectionData**) this.pPtr;
      GC.KeepAlive(this);
      return data;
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

    public unsafe void reset(ManagedUI.Interop.NativeCollectionData* ptr)
    {
      // Unlike op_Assign, this keeps the current block and hands the new data to native code.
      Module1.ResetCollectionData(this.pPtr, ptr);
      GC.KeepAlive(this);
    }
  }
