/*
 * Owns a native overlay-panel record whose first field holds the panel pointer. GetPanelPointer
 * and the member-selection operator read that field, and reset passes the record to
 * NativeModule.ResetOverlayPanelPointer. Dispose runs OnDispose and then suppresses finalization,
 * while Dispose(false) goes to OnFinalize.
 */
using System;

public sealed partial class NativeModel : IDisposable {
    private unsafe global::NativeLayouts.NativeGviewOverlayPanelRecord* pPtr;
    public unsafe global::IGviewOverlayPanel* GetPanelPointer() {
        // Reads the pointer stored at the start of the record; each call rereads it rather than
        // caching it.
        global::IGviewOverlayPanel* ret = *(global::IGviewOverlayPanel**)pPtr;
        GC.KeepAlive(this);
        return ret;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe global::IGviewOverlayPanel* op_MemberSelection() {
        global::IGviewOverlayPanel* ret = GetPanelPointer();
        GC.KeepAlive(this);
        return ret;
    }
    public unsafe void reset() {
        global::NativeModule.ResetOverlayPanelPointer(pPtr); 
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
