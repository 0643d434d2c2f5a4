/*
 * Holds a pointer to a native model-observer block. Dispose dispatches to ManagedDispose or
 * ManagedCleanUp, and reset hands the block and a new observer to native code.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

public sealed partial class NativeModelObserverHandle : global::System.IDisposable
{
    private unsafe std.NativeModelObserverBlock* pPtr = null;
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
    public unsafe void reset(NativeModelObserver* ptr)
    {
        // The existing block is passed along with the new observer; no new block is allocated
        // here.
        NativeMethods.ResetModelObserverHandle(pPtr, ptr);
    }
}
