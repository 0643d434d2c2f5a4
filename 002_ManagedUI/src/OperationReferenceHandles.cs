/*
 * Wraps two native pointers in disposable handles: one reads an operation-reference interface
 * pointer from its storage and can reset it, and the other resets an observer block with a
 * callbacks table. Dispose(true) goes to ReleaseOnDispose and Dispose(false) to ReleaseOnFinalize.
 * GC.KeepAlive follows each native access so the handle stays reachable until that access ends.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using QuameFen.Interop;

public sealed partial class NativeOperationHandle : IDisposable
{
    private unsafe std.OperationReferenceStorage* pPtr;

    public unsafe IToolpathDefaultsOperationReference* GetOperationReference()
    {
        // The storage block begins with the interface pointer, so one dereference of the cast
        // storage pointer yields it.
        IToolpathDefaultsOperationReference* ptr = *(IToolpathDefaultsOperationReference**)this.pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public unsafe IToolpathDefaultsOperationReference* op_MemberSelection()
    {
        // Performs the same read as GetOperationReference, so both methods return the same
        // pointer.
        IToolpathDefaultsOperationReference* ptr = *(IToolpathDefaultsOperationReference**)this.pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public unsafe void reset()
    {
        Module1.ResetOperationReference(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // Release has already happened here, so the finalizer is suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class OperationReferenceObserverHandle : IDisposable
{
    private unsafe OperationReferenceObserverBlock* pPtr;

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public unsafe void reset(ManagedUI.Interop.OperationReferenceObserverCallbacks* ptr)
    {
        // The native reset receives both this handle's block and the caller's callbacks table.
        Module1.ResetOperationReferenceObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}
