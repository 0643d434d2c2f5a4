/*
 * Managed owner of a native record holding a folder-info interface pointer. The pointer is read on
 * demand through GetNativePointer or op_MemberSelection, and the record is reset through
 * NativeMethods. Dispose calls DestroyHandle when explicit and FinalizeHandle on the finalization
 * path.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using ManagedUI.MyDorriria;
using ManagedUI.Shared;

public sealed partial class NativeFolderInfoHandle : IDisposable
{
    private unsafe NativeLayouts.NativeFolderInfoRecord* pPtr;

    public unsafe IZipToGoFolderInfo* GetNativePointer()
    {
        // Reads the record's first pointer-sized field as the interface pointer, keeping this
        // alive until the read completes.
        IZipToGoFolderInfo* retVal = *(IZipToGoFolderInfo**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IZipToGoFolderInfo* op_MemberSelection()
    {
        // Identical to GetNativePointer and exposed under the special member-selection name for
        // use as ->.
        IZipToGoFolderInfo* retVal = *(IZipToGoFolderInfo**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetFolderInfo(this.pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // After DestroyHandle, finalization is suppressed so FinalizeHandle is not run too.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
