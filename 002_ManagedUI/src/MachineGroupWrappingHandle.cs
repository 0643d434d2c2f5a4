/*
 * Owns a native block that holds a pointer to a NativeWrappingFunction. The constructor and
 * op_Assign both request a block from NativeModule, construct it around the pointer, and free the
 * raw block if construction throws. get reads the stored pointer back. Dispose frees the block and
 * suppresses finalization, while the false path hands the block to FinalizeNativeObject.
 */
using System;

public sealed partial class MachineGroupWrappingHandle : IDisposable
{
    private unsafe std.NativeWrappingFunctionBlock* pPtr;

    public unsafe MachineGroupWrappingHandle(std.NativeWrappingFunction* target)
    {
        var block = (std.NativeWrappingFunctionBlock*)NativeModule.OperatorNew(16ul);
        // constructed becomes true only after ConstructWrappingBlock returns, so the finally frees
        // the raw allocation exactly when construction threw. A null allocation skips construction
        // and leaves pPtr null.
        bool constructed = false;
        std.NativeWrappingFunctionBlock* holder;
        try
        {
            holder = block != null ? NativeModule.ConstructWrappingBlock(block, target) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                NativeModule.OperatorDelete(block, 16ul);
            }
        }
        pPtr = holder;
    }

    public unsafe std.NativeWrappingFunction* get()
    {
        // Dereferences the block to return the pointer stored at construction or assignment; pPtr
        // must be non-null here.
        return *(std.NativeWrappingFunction**)pPtr;
    }

    /// <summary>
    /// Creates a new block for the pointer; the previous block is released before it is replaced.
    /// </summary>
    public unsafe MachineGroupWrappingHandle op_Assign(std.NativeWrappingFunction* ptr)
    {
        var block = (std.NativeWrappingFunctionBlock*)NativeModule.OperatorNew(16ul);
        bool constructed = false;
        std.NativeWrappingFunctionBlock* holder;
        try
        {
            holder = block != null ? NativeModule.ConstructWrappingBlock(block, ptr) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                NativeModule.OperatorDelete(block, 16ul);
            }
        }
        // The new block is fully built before the old one is freed, so a throwing construction
        // leaves the current block in place.
        if (pPtr != null)
        {
            FreeNativeObject();
        }
        pPtr = holder;
        return this;
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            FreeNativeObject();
        }
        else
        {
            FinalizeNativeObject();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
