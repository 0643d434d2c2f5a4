#pragma warning disable 1591

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeManagerModel : IDisposable
{
    /// <summary>
    /// Points to native storage whose first field is the manager interface pointer.
    /// </summary>
    private NativeLayouts.NativeManagerModelRecord* pPtr;

    public IMyDorririaManager* GetNativeModel()
    {
        // Dereferences the record for the interface pointer; KeepAlive stops finalization during
        // the read.
        IMyDorririaManager* nativeModel = *(IMyDorririaManager**)this.pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public IMyDorririaManager* op_MemberSelection()
    {
        IMyDorririaManager* nativeModel = *(IMyDorririaManager**)this.pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public void reset()
    {
        NativeModule.ResetManagerModel(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit dispose releases managed state; the finalizer path releases only native state.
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
