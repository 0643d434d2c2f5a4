/*
 * Owns a 16-byte native block wrapping a NativeCollectionObserver pointer. op_Assign allocates and
 * constructs a replacement block, releases the old one, and frees the new memory if construction
 * throws. op_MemberSelection reads the observer pointer back. reset retargets the existing block
 * in native code, and Dispose dispatches to ManagedDispose or ManagedCleanUp.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

public sealed partial class NativeObserverHandle : global::System.IDisposable
{
    private unsafe std.NativeObserverBlock* pPtr = null;
    [global::System.Runtime.CompilerServices.SpecialNameAttribute]
    public unsafe NativeObserverHandle op_Assign(NativeCollectionObserver* ptr)
    {
        bool success = false;
        // The new block is allocated before the old one is touched, so a failed construction
        // leaves pPtr unchanged.
        std.NativeObserverBlock* value = (std.NativeObserverBlock*)NativeMethods.@new(16ul);
        try
        {
            std.NativeObserverBlock* tempValue = ((value == null) ? null : NativeMethods.ConstructObserverHandle(value, ptr));
            success = true;
            // The earlier block is released before the new one takes its place.
            if (pPtr != null)
            {
                ManagedDispose();
            }
            pPtr = tempValue;
        }
        finally
        {
            if (!success)
            {
                // Frees only the raw 16 bytes, since the block was never constructed.
                NativeMethods.delete((void*)value, 16ul);
            }
        }
        return this;
    }

    [global::System.Runtime.CompilerServices.SpecialNameAttribute]
    public unsafe NativeCollectionObserver* op_MemberSelection()
    {
        // Reads the observer pointer stored at the block's start; pPtr must be non-null.
        NativeCollectionObserver* result = *(NativeCollectionObserver**)pPtr;
        return result;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ManagedDispose();
        }
        else
        {
            ManagedCleanUp();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        System.GC.SuppressFinalize(this);
    }

    // User defined methods and properties
    public unsafe void reset(NativeCollectionObserver* ptr)
    {
        // Unlike op_Assign, this allocates nothing; native code updates the current block in
        // place.
        NativeMethods.ResetObserverHandle(pPtr, ptr);
    }
}
