/*
 * Owns a native block that holds a MachineGroupsObserver pointer, with the same structure as
 * MachineGroupWrappingHandle. op_Assign replaces the whole block, reset changes the pointer inside
 * the existing block, and op_MemberSelection reads that pointer back. Dispose frees the block and
 * suppresses finalization.
 */
using System;

public sealed partial class MachineGroupsObserverHandle : IDisposable
{
    private unsafe std.MachineGroupsObserverBlock* pPtr;

    /// <summary>
    /// Same allocate, construct, and free-on-throw pattern as MachineGroupWrappingHandle; the previous
    /// block is released before it is replaced.
    /// </summary>
    public unsafe MachineGroupsObserverHandle op_Assign(ManagedUI.Interop.MachineGroupsObserver* ptr)
    {
        var block = (std.MachineGroupsObserverBlock*)NativeModule.OperatorNew(16ul);
        bool constructed = false;
        std.MachineGroupsObserverBlock* holder;
        try
        {
            holder = block != null ? NativeModule.ConstructCollectionObserverBlock(block, ptr) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                NativeModule.OperatorDelete(block, 16ul);
            }
        }
        // Freeing happens only after the new block is built, so a failed construction keeps the
        // old observer block.
        if (pPtr != null)
        {
            FreeNativeHandle();
        }
        pPtr = holder;
        return this;
    }

    public unsafe ManagedUI.Interop.MachineGroupsObserver* op_MemberSelection()
    {
        // Dereferences the block to return the stored observer; pPtr must be non-null.
        return *(ManagedUI.Interop.MachineGroupsObserver**)pPtr;
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            FreeNativeHandle();
        }
        else
        {
            FinalizeNativeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public unsafe void reset(ManagedUI.Interop.MachineGroupsObserver* ptr)
    {
        // Keeps the current block and passes it with the new pointer to NativeModule, unlike
        // op_Assign, which allocates a fresh block.
        NativeModule.ResetCollectionObserverBlock(pPtr, ptr);
    }
}
