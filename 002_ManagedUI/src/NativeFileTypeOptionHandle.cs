/*
 * Owns a pointer to a native block for a file-type option and reads the IMigratableFileTypeOption
 * pointer stored at the block's start. Dispose(true) calls ManagedDispose and Dispose(false) calls
 * ManagedCleanUp.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeFileTypeOptionHandle : global::System.IDisposable
{
    private unsafe std.NativeFileTypeOptionBlock* pPtr = null;
    [global::System.Runtime.CompilerServices.SpecialNameAttribute]
    public unsafe IMigratableFileTypeOption* op_MemberSelection()
    {
        // Treats the block's first field as the interface pointer; pPtr must be non-null.
        IMigratableFileTypeOption* result = *(IMigratableFileTypeOption**)pPtr;
        return result;
    }

    public unsafe void reset()
    {
        // Passes the block pointer itself, so the block stays allocated and only its contents are
        // reset.
        NativeMethods.ResetFileTypeOptionHandle(pPtr);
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
    public unsafe IMigratableFileTypeOption* GetPointer()
    {
        // Same read as op_MemberSelection under a method name.
        IMigratableFileTypeOption* result = *(IMigratableFileTypeOption**)pPtr;
        return result;
    }
}
