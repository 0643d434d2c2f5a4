/*
 * Managed owner of a native wizard observer record. It offers only reset through NativeMethods and
 * Dispose, which calls DestroyHandle when explicit and FinalizeHandle otherwise.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using ManagedUI.MyDorriria;
using ManagedUI.Shared;

public sealed partial class NativeWizardObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeWizardObserverRecord* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetWizardObserver(this.pPtr);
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
        // After explicit teardown, suppressing finalization stops FinalizeHandle from also
        // running.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
