/*
 * Owns a pointer to a native recent-functions record and hands out the manager pointer stored in
 * that record's first pointer-sized slot. RecentFunctionsViewModelBase reads RawNativeModel
 * through it. reset passes the record to Module1.ResetRecentFunctionsPointer, and Dispose(true)
 * runs DestroyManaged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class RecentFunctionsHandle : IDisposable
{
    private unsafe NativeLayouts.RecentFunctionsRecord* pPtr;

    public unsafe IRecentFunctionsManager* GetRecentFunctionsModel ( )
    {
        // pPtr must point at a live record, because its first slot is read as the manager pointer.
        IRecentFunctionsManager* result = *(IRecentFunctionsManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IRecentFunctionsManager* op_MemberSelection ( )
    {
        // Returns the same pointer as GetRecentFunctionsModel.
        IRecentFunctionsManager* result = *(IRecentFunctionsManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset ( )
    {
        Module1.ResetRecentFunctionsPointer(pPtr);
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
