/*
 * Owns a pointer to a native plane-rotate observer record. reset passes it to
 * Module1.ResetPlaneRotateObserverPointer. Dispose(true) runs DestroyManaged and Dispose(false)
 * runs DestroyUnmanaged.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PlaneRotateObserverHandle : IDisposable
{
    private unsafe NativeLayouts.PlaneRotateObserverRecord* pPtr;

    public unsafe void reset ( )
    {
        Module1.ResetPlaneRotateObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose ( [MarshalAs ( UnmanagedType.U1 )] bool disposing )
    {
        if ( disposing )
        {
            DestroyManaged();
        }
        else
        {
            DestroyUnmanaged();
        }
    }

    public void Dispose ( )
    {
        Dispose ( true );
        // SuppressFinalize follows Dispose(true), so the object is not finalized after an explicit
        // Dispose.
        GC.SuppressFinalize ( this );
        GC.KeepAlive ( this );
    }
}
