/*
 * Managed owner of a native extract-mode observer record. It exposes no pointer, only reset
 * through NativeMethods and Dispose, which calls DestroyHandle when disposed explicitly and
 * FinalizeHandle otherwise.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using ManagedUI.Interop;

public sealed partial class NativeExtractModeObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeExtractModeObserverRecord* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetExtractModeObserver(this.pPtr);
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
        // Suppressing finalization keeps FinalizeHandle from also running after DestroyHandle.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
