/*
 * Owns a 16-byte native record that wraps a native operation collection. The constructor allocates
 * the block and builds the record in it, freeing the block if building throws; GetNativePointer
 * reads the record's first pointer-sized slot back as the collection pointer. Explicit disposal
 * and the finalization path release through separate native routines.
 */
#pragma warning disable CS1591
#pragma warning disable CS1572
#pragma warning disable CS1584
#pragma warning disable CS1658
#pragma warning disable CS1573
#pragma warning disable CS0612
#pragma warning disable CS1574
#pragma warning disable 8600
#pragma warning disable 8601
#pragma warning disable 8602
#pragma warning disable 8603
#pragma warning disable 8604
#pragma warning disable 8618
#pragma warning disable 8619
#pragma warning disable 8620
#pragma warning disable 8631
#pragma warning disable 8765
#pragma warning disable 8764

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using Newtonsoft.Json;
using NativeLayouts;

public sealed partial class OperationCollectionHandle : System.IDisposable
{
/////////////////////////////////////////////
    private unsafe NativeLayouts.OperationCollectionRecord* pPtr;
/////////////////////////////////////////////
    public unsafe NativeLayouts.NativeOperationCollection* GetNativePointer()
    {
        // Treats the record as a pointer to a pointer, so pPtr must hold a constructed record.
        NativeLayouts.NativeOperationCollection* result = *( ( NativeLayouts.NativeOperationCollection** )pPtr ); GC.KeepAlive( this );
        return result;
    }
    public unsafe void reset()
    {
        // Hands the record itself, not the collection pointer, to the native reset.
        Module1.ResetOperationCollectionWrapping(pPtr);
        GC.KeepAlive( this );
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing) 
    {
        // disposing is true on the explicit Dispose path; false takes FinalizeNative.
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }

        return;
    }
    public void Dispose()
    {
        this.Dispose( true );
        // Suppressed after the explicit release so the finalization path does not run a second
        // time.
        System.GC.SuppressFinalize( this );
        System.GC.KeepAlive( this );
    }
    /////////////////////////////////////////////
    public unsafe OperationCollectionHandle(NativeLayouts.NativeOperationCollection* t)
    {
        // The 16-byte size must match the size passed to Module1.delete below.
        NativeLayouts.OperationCollectionRecord* block = ( (NativeLayouts.OperationCollectionRecord*) Module1.@new(16uL) );
        // Stays false only if ConstructOperationCollectionWrapping throws; the finally then frees
        // the block and the exception carries on.
        bool constructed = false;
        NativeLayouts.OperationCollectionRecord* result;
        try
        {
            if (block != null)
            {
                result = Module1.ConstructOperationCollectionWrapping( block , t );
                constructed = true;
            }
            else
            {
                // A null block leaves pPtr null; constructed is still set so nothing is freed.
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(block, 16uL);
            }
        }

        pPtr = result;
    }
}
