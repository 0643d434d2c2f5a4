/*
 * Owns a pointer to a native collection-observer record and gives access to the collection that
 * record observes. Both accessors read the collection pointer from the record's first
 * pointer-sized slot. reset passes the record to Module1.ResetCollectionObserverPointer.
 * Dispose(true) runs DestroyManaged and Dispose(false) runs DestroyUnmanaged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CollectionObserverHandle : IDisposable
{
    private unsafe NativeLayouts.CollectionObserverRecord* pPtr;

    public unsafe ManagedUI.Interop.ObservedCollectionNative* GetObservedCollectionPointer ( )
    {
        // pPtr must point at a live record. RecentFunctionCollection treats a null result as
        // meaning no collection is being observed.
        ManagedUI.Interop.ObservedCollectionNative* result = *(ManagedUI.Interop.ObservedCollectionNative**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ManagedUI.Interop.ObservedCollectionNative* op_MemberSelection ( )
    {
        // Returns the same pointer as GetObservedCollectionPointer.
        ManagedUI.Interop.ObservedCollectionNative* result = *(ManagedUI.Interop.ObservedCollectionNative**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset ( )
    {
        Module1.ResetCollectionObserverPointer(pPtr);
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
