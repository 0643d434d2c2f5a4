/*
 * Managed owner of a native record holding the wizard-manager interface pointer. Callers read that
 * pointer through GetNativePointer or op_MemberSelection and reset the record via NativeMethods.
 * Dispose calls DestroyHandle when explicit and FinalizeHandle when finalizing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using ManagedUI.MyDorriria;
using ManagedUI.Shared;

public sealed partial class NativeWizardManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeWizardManagerRecord* pPtr;

    public unsafe IZipToGoWizardManager* GetNativePointer()
    {
        // Dereferences pPtr to read the record's first field. GC.KeepAlive holds this reachable
        // until the value is returned.
        IZipToGoWizardManager* retVal = *(IZipToGoWizardManager**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IZipToGoWizardManager* op_MemberSelection()
    {
        // Same read under the special member-selection name, usable as -> where a language maps
        // it.
        IZipToGoWizardManager* retVal = *(IZipToGoWizardManager**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetWizardManager(this.pPtr);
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
        // Suppressed after DestroyHandle so FinalizeHandle does not run as well.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
