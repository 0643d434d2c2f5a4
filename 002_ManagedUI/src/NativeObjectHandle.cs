/*
 * Owns a 16-byte native block that wraps a NativeWrapper pointer. The constructor and op_Assign
 * both allocate the block, construct it through native code, and free it if construction throws.
 * GetPointer reads the wrapped pointer back, and Dispose dispatches to ManagedDispose or
 * ManagedCleanUp.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeObjectHandle : global::System.IDisposable
{
    private unsafe std.NativeWrapperBlock* pPtr = null;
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
    public unsafe std.NativeWrapper* GetPointer()
    {
        // Reads the first pointer-sized field of the block; pPtr must be non-null.
        std.NativeWrapper* result = *(std.NativeWrapper**)pPtr;
        return result;
    }

    /// <summary>
    /// Each call allocates a new 16-byte block and releases the earlier one before it takes its
    /// place.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialNameAttribute]
    public unsafe NativeObjectHandle op_Assign(std.NativeWrapper* ptr)
    {
        bool success = false;
        // If @new returns null, construction is skipped and pPtr becomes null without any
        // exception.
        std.NativeWrapperBlock* value = (std.NativeWrapperBlock*)NativeMethods.@new(16ul);
        try
        {
            std.NativeWrapperBlock* tempValue = ((value == null) ? null : NativeMethods.ConstructObjectHandle(value, ptr));
            // Set right after construction succeeds, so the finally frees the raw block only when
            // ConstructObjectHandle throws.
            success = true;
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
                NativeMethods.delete((void*)value, 16ul);
            }
        }
        // Returns this, so assignments can be chained.
        return this;
    }

    public unsafe NativeObjectHandle(std.NativeWrapper* target)
    {
        bool success = false;
        std.NativeWrapperBlock* value = (std.NativeWrapperBlock*)NativeMethods.@new(16ul);
        try
        {
            // Same allocate-construct-free-on-failure sequence as op_Assign, without releasing an
            // earlier block, since none exists yet.
            std.NativeWrapperBlock* tempValue = ((value == null) ? null : NativeMethods.ConstructObjectHandle(value, target));
            success = true;
            pPtr = tempValue;
        }
        finally
        {
            if (!success)
            {
                NativeMethods.delete((void*)value, 16ul);
            }
        }
    }
}
