/*
 * Owns a native block for a file type option observer: reset swaps the observed pointer inside the
 * block, and Dispose frees it and suppresses finalization.
 */
using System;

public sealed partial class NativeProxyObserver : IDisposable
{
    private unsafe std.FileTypeOptionObserverBlock* pPtr;

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            FreeNativeProxy();
        }
        else
        {
            FinalizeNativeProxy();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public unsafe void reset(ManagedUI.Interop.FileTypeOptionObserver* ptr)
    {
        NativeModule.ResetProxyObserverBlock(pPtr, ptr);
    }
}
