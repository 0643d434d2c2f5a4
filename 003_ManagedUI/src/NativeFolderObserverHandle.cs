/*
 * Managed owner of a native folder observer record. It offers only reset through NativeMethods and
 * Dispose, which routes to DestroyHandle or FinalizeHandle depending on how it was called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using ManagedUI.MyDorriria;
using ManagedUI.Shared;

public sealed partial class NativeFolderObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeFolderObserverRecord* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetFolderObserver(this.pPtr);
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
        // Suppressing finalization here keeps FinalizeHandle from running after DestroyHandle.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
