/*
 * Managed handles around native panel pointers: OverlayPanelHandle reads the panel address out of
 * its native pointer object or resets it, QuickControlsPanelHandle resets its pointer to a given
 * panel, and both route Dispose to DisposeHandle or FinalizeHandle.
 */
using System;
using std;
using ManagedUI.Interop;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class OverlayPanelHandle : global::System.IDisposable
{
    private unsafe global::std.OverlayPanelPointer* pPtr;
	public unsafe global::IGviewOverlayPanel* GetOverlayPanel()
	{
		try
		{
			// Reads the first 8 bytes at pPtr as an address and casts it to the panel pointer.
			return (global::IGviewOverlayPanel*)*(long*)this.pPtr;
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}
    [SpecialName]
	public unsafe global::IGviewOverlayPanel* op_MemberSelection()
	{
		try
		{
			return (global::IGviewOverlayPanel*)*(long*)this.pPtr;
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}
    public unsafe void reset()
	{
		NativeModule.ResetOverlayPanelPointer(this.pPtr);
		// Keeps this handle, and so pPtr, alive until the native call has returned.
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		// Stops the finalizer from running after the handle has been released.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class QuickControlsPanelHandle : global::System.IDisposable
{
    private unsafe global::std.QuickControlsPanelPointer* pPtr;
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	
	public unsafe void reset(ManagedUI.Interop.IGviewQuickControlsPanel* ptr)
	{
		NativeModule.ResetQuickControlsPanelPointer(this.pPtr, ptr);
		GC.KeepAlive(this);
	}
}
