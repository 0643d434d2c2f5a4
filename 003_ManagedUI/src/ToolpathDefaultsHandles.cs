/*
 * Managed handles around native records, one class per record kind. Each keeps a raw pointer pPtr
 * to its record. Pointer getters read the pointer stored at the start of the record, and reset
 * hands the record to its matching Module1 reset call. Dispose(true) destroys the record, while
 * Dispose(false) finalizes it. Each getter, reset and public Dispose ends with GC.KeepAlive, so
 * the handle stays reachable until the call is done with its record. NativeToolpathGroupWrapper
 * alone has a constructor here, and it allocates and builds its own record.
 */
using System;

public sealed partial class NativeCollectionObserver : IDisposable
{
    /// <summary>
    /// Record whose first field is a pointer to the operation-reference target.
    /// </summary>
    private unsafe NativeLayouts.NativeCollectionObserverRecord* pPtr;
    public unsafe ManagedUI.Interop.NativeOperationReferenceTarget* GetNativePointer()
    {
        // Reinterprets the record as a pointer slot and reads it. GetNativePointer and
        // op_MemberSelection return the same value.
        var result = *(ManagedUI.Interop.NativeOperationReferenceTarget**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe ManagedUI.Interop.NativeOperationReferenceTarget* op_MemberSelection()
    {
        var result = *(ManagedUI.Interop.NativeOperationReferenceTarget**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // Resets the record in place; the handle and pPtr stay as they are.
        Module1.ResetOperationReferenceObserver(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        // Explicit disposal destroys the record, and the false path takes the separate
        // FinalizePointer route.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        // Suppresses finalization of this handle once its record is destroyed.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeMachineGroupHandle : IDisposable
{
    private unsafe NativeLayouts.NativeMachineGroupRecord* pPtr;
    public unsafe IToolpathDefaultsMachineGroup* GetNativePointer()
    {
        // Same read as the other handles: the machine-group pointer stored at the start of the
        // record.
        var result = *(IToolpathDefaultsMachineGroup**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe IToolpathDefaultsMachineGroup* op_MemberSelection()
    {
        var result = *(IToolpathDefaultsMachineGroup**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // The machine-group record is reset through its own Module1 call, not destroyed.
        Module1.ResetMachineGroupHandle(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeMachineGroupObserver : IDisposable
{
    private unsafe NativeLayouts.NativeMachineGroupObserverRecord* pPtr;
    public unsafe void reset()
    {
        // This observer handle has no getter, so it can only be reset or disposed.
        Module1.ResetMachineGroupObserver(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeToolpathGroupWrapper : IDisposable
{
    private unsafe NativeLayouts.NativeToolpathGroupWrapperRecord* pPtr;
    public unsafe NativeLayouts.NativeToolpathWrapperTarget* get()
    {
        // Returns the wrapper target stored at the start of the record built by the constructor.
        var result = *(NativeLayouts.NativeToolpathWrapperTarget**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        Module1.ResetToolpathGroupWrapper(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
    public unsafe NativeToolpathGroupWrapper(NativeLayouts.NativeToolpathWrapperTarget* target)
    {
        // Allocates the 16-byte record through Module1, and the same size is passed back to
        // delete. A null allocation skips construction and leaves pPtr null.
        var memory = (NativeLayouts.NativeToolpathGroupWrapperRecord*)Module1.@new(16UL);
        bool constructed = false;
        NativeLayouts.NativeToolpathGroupWrapperRecord* block;
        // If construction throws, constructed stays false and the finally frees the 16 bytes
        // before the exception propagates. A normal return, including the null path, frees
        // nothing.
        try
        {
            block = memory != null ? Module1.ConstructToolpathGroupWrapper(memory, target) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 16UL);
            }
        }
        // Assigned only after construction has returned.
        pPtr = block;
    }
}

public sealed partial class NativeToolpathGroupObserver : IDisposable
{
    private unsafe NativeLayouts.NativeToolpathGroupObserverRecord* pPtr;
    public unsafe ManagedUI.Interop.NativeToolpathGroupTarget* get()
    {
        // Reads the toolpath-group target stored at the start of the record; get and
        // op_MemberSelection agree.
        var result = *(ManagedUI.Interop.NativeToolpathGroupTarget**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe ManagedUI.Interop.NativeToolpathGroupTarget* op_MemberSelection()
    {
        var result = *(ManagedUI.Interop.NativeToolpathGroupTarget**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // Resets the toolpath-group observer record in place; the collection's DestroyProperties
        // calls this after destroying its target.
        Module1.ResetToolpathGroupObserver(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeMachineManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeMachineManagerRecord* pPtr;
    public unsafe IToolpathDefaultsManager* get()
    {
        // Reads the manager pointer at the start of the record;
        // NativeManagerViewModelBase.RawNativeModel goes through here.
        var result = *(IToolpathDefaultsManager**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe IToolpathDefaultsManager* op_MemberSelection()
    {
        var result = *(IToolpathDefaultsManager**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        Module1.ResetManagerHandle(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeManagerModelObserver : IDisposable
{
    private unsafe NativeLayouts.NativeManagerModelObserverRecord* pPtr;
    public unsafe void reset()
    {
        // Like the machine-group observer handle, this offers only reset and disposal.
        Module1.ResetManagerObserver(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeEditableOriginHandle : IDisposable
{
    private unsafe NativeLayouts.NativeEditableOriginRecord* pPtr;
    public unsafe IToolpathDefaultsManager.IEditableDefaultsOrigin* get()
    {
        // The target type is the editable origin nested in IToolpathDefaultsManager, read the same
        // way as the other handles.
        var result = *(IToolpathDefaultsManager.IEditableDefaultsOrigin**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe IToolpathDefaultsManager.IEditableDefaultsOrigin* op_MemberSelection()
    {
        var result = *(IToolpathDefaultsManager.IEditableDefaultsOrigin**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // Resets the editable-origin record through its own Module1 call.
        Module1.ResetEditableOriginHandle(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class NativeOriginObserver : IDisposable
{
    private unsafe NativeLayouts.NativeOriginObserverRecord* pPtr;
    public unsafe void reset()
    {
        // Only reset and disposal are offered, as with the other observer handles.
        Module1.ResetOriginObserver(pPtr);
        System.GC.KeepAlive(this);
    }
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
