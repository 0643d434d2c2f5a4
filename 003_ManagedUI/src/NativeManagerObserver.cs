#pragma warning disable 1591

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeManagerObserver : IDisposable
{
    private NativeLayouts.NativeManagerObserverRecord* pPtr;

    /// <summary>
    /// KeepAlive holds the wrapper until the native reset returns, so its record is not freed
    /// mid-call.
    /// </summary>
    public void reset()
    {
        NativeModule.ResetManagerObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit dispose goes through ReleaseManaged, while the finalizer calls only
        // ReleaseNative.
        if (disposing)
        {
            this.ReleaseManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

#pragma warning restore 1591
