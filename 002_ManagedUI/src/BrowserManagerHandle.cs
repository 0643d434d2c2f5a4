/*
 * Exposes a native browser-manager storage block to managed callers: the accessors read the
 * manager pointer out of it, reset passes it to Module1.ResetBrowserManager, and Dispose calls
 * OnDestroy. Each native access ends with GC.KeepAlive(this), which keeps the instance reachable
 * until the pointer work finishes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class BrowserManagerHandle : IDisposable
{
	#region Members
	private unsafe std.NativeBrowserStorage* pPtr;
	#endregion

	#region Public Properties
	/// <summary>
	/// Treats the start of the storage as a pointer to the manager and reads it, so pPtr must point
	/// at live storage. op_MemberSelection below returns the same value.
	/// </summary>
	public unsafe IProductFeedbackBrowserManager* GetBrowserManager() { var ret = *(IProductFeedbackBrowserManager**)pPtr; GC.KeepAlive(this); return ret;  }

	public unsafe IProductFeedbackBrowserManager* op_MemberSelection() {  var ret = *(IProductFeedbackBrowserManager**)pPtr; GC.KeepAlive(this); return ret; }
	#endregion

	#region Public Methods

	public unsafe void reset() {  Module1.ResetBrowserManager(pPtr); GC.KeepAlive(this); }

	#endregion

	#region Object Methods
	#region MS IDispose pattern
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			
				OnDestroy();
		}
		else
		{
		
				OnFinalize();
	}
	}
	public void Dispose() 
	{
		// Dispose(true) takes the OnDestroy branch; finalization is then suppressed so the
		// OnFinalize branch does not also run for this instance.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion
	#endregion
};
