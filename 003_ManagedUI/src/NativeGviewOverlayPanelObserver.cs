/*
 * Owns a native model-observer record pointer: reset passes it to
 * NativeModule.ResetModelObserverPointer, Dispose runs OnDispose and suppresses finalization, and
 * Dispose(false) goes to OnFinalize.
 */
using System;

public sealed partial class NativeGviewOverlayPanelObserver : IDisposable {
    private unsafe global::NativeLayouts.NativeGviewOverlayPanelObserverRecord* pPtr;
    public unsafe void reset() {
        global::NativeModule.ResetModelObserverPointer(pPtr); 
        GC.KeepAlive(this);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    private void Dispose(bool disposing) {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
