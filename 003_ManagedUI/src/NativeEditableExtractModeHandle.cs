/*
 * Managed owner of a native record that holds an editable extract-mode interface pointer. Callers
 * read the pointer through GetNativePointer or op_MemberSelection and reset the record through
 * NativeMethods. Dispose releases the record, calling DestroyHandle on explicit disposal and
 * FinalizeHandle otherwise.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using ManagedUI.Interop;

public sealed partial class NativeEditableExtractModeHandle : IDisposable
{
    /// <summary>
    /// Points at the native record; its first pointer-sized field is the interface pointer both
    /// getters read.
    /// </summary>
    private unsafe NativeLayouts.NativeEditableExtractModeRecord* pPtr;

    public unsafe IZipToGoWizardManager.IEditableFileExtractMode* GetNativePointer()
    {
        // Treats pPtr as a pointer to a pointer and reads the record's first field. GC.KeepAlive
        // keeps this reachable until the read is done.
        IZipToGoWizardManager.IEditableFileExtractMode* retVal = *(IZipToGoWizardManager.IEditableFileExtractMode**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IZipToGoWizardManager.IEditableFileExtractMode* op_MemberSelection()
    {
        // Same read as GetNativePointer. The special name op_MemberSelection lets languages that
        // recognize it use this as the -> operator.
        IZipToGoWizardManager.IEditableFileExtractMode* retVal = *(IZipToGoWizardManager.IEditableFileExtractMode**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetEditableExtractMode(this.pPtr);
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
        // Stops finalization from also calling FinalizeHandle after DestroyHandle has run.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
