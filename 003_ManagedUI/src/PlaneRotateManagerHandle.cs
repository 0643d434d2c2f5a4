/*
 * Owns a pointer to a native plane-rotate manager record and hands out the model pointer stored in
 * that record's first pointer-sized slot. reset passes the record to
 * Module1.ResetPlaneRotatePointer. Dispose(true) runs DestroyManaged and Dispose(false) runs
 * DestroyUnmanaged. PlaneRotateViewModelBase reads its RawNativeModel through GetPlaneRotateModel.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PlaneRotateManagerHandle : IDisposable
{
    private unsafe NativeLayouts.PlaneRotateManagerRecord* pPtr;

    public unsafe Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* GetPlaneRotateModel ( )
    {
        // pPtr must point at a live record, because its first slot is read as the model pointer.
        Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* result = *(Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* op_MemberSelection ( )
    {
        // Returns the same pointer as GetPlaneRotateModel.
        Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* result = *(Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset ( )
    {
        Module1.ResetPlaneRotatePointer(pPtr);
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
        // SuppressFinalize follows the full dispose, so the collector does not also finalize this
        // object.
        GC.SuppressFinalize ( this );
        GC.KeepAlive ( this );
    }
}
