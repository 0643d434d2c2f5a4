/*
 * Owns a 16-byte native wrapping record built around a NativeBlock. The constructor allocates the
 * record with Module1.@new, constructs it over the block, and keeps the result in pPtr.
 * GetWrappedPointer reads the block pointer from the record's first slot. reset passes the record
 * to Module1.ResetWrappingPointer, and Dispose(true) runs DestroyManaged.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WrappingHandle : IDisposable
{
    private unsafe NativeLayouts.WrappingRecord* pPtr;

    public unsafe WrappingHandle ( NativeLayouts.NativeBlock* block )
    {
        NativeLayouts.WrappingRecord* memory = (NativeLayouts.WrappingRecord*)Module1.@new(16ul);
        NativeLayouts.WrappingRecord* constructed;
        // succeeded becomes true only after construction returns. If ConstructWrapping throws, the
        // finally frees the 16 bytes with the same size they were allocated with.
        bool succeeded = false;
        try
        {
            if ( memory != null )
            {
                constructed = Module1.ConstructWrapping(memory, block);
            }
            else
            {
                // If allocation returns null, nothing is constructed and pPtr ends up null.
                constructed = null;
            }
            succeeded = true;
        }
        finally
        {
            if ( !succeeded )
            {
                Module1.delete((void*)memory, 16ul);
            }
        }
        pPtr = constructed;
    }

    public unsafe NativeLayouts.NativeBlock* GetWrappedPointer ( )
    {
        // pPtr must be non-null here, because its first slot is read as the wrapped block pointer.
        NativeLayouts.NativeBlock* result = *(NativeLayouts.NativeBlock**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset ( )
    {
        Module1.ResetWrappingPointer(pPtr);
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
        GC.SuppressFinalize ( this );
        GC.KeepAlive ( this );
    }
}
