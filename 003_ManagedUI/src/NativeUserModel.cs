#pragma warning disable 1591

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeUserModel : IDisposable
{
    /// <summary>
    /// Points to native storage whose first field is the interface pointer read below.
    /// </summary>
    private NativeLayouts.NativeUserModelRecord* pPtr;

    public IMyDorririaUser* GetNativeModel()
    {
        // Reads the interface pointer stored at the start of the record. The KeepAlive that
        // follows stops the wrapper from being finalized, and the record released, before the read
        // finishes.
        IMyDorririaUser* nativeModel = *(IMyDorririaUser**)this.pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    /// <summary>
    /// Same read as GetNativeModel, kept under the operator-style name.
    /// </summary>
    public IMyDorririaUser* op_MemberSelection()
    {
        IMyDorririaUser* nativeModel = *(IMyDorririaUser**)this.pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public void reset()
    {
        NativeModule.ResetUserModel(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Disposing releases through ReleaseManaged. The finalizer path releases only native
        // state, since other managed objects may already be finalized.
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
