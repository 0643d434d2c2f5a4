/*
 * Holds a pointer to a native browser-object block. reset passes that block and a new object
 * pointer to Module1.ResetBrowserObject, and Dispose calls OnDestroy and then suppresses
 * finalization. GC.KeepAlive(this) after each call keeps the instance reachable until the native
 * work ends.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeBrowserObjectHandle : IDisposable
{

	#region Members
	private unsafe std.NativeBrowserObjectBlock* pPtr;
	#endregion

	#region Methods
	#region Public Methods

	public unsafe void reset(ManagedUI.Interop.NativeBrowserObject* ptr) { Module1.ResetBrowserObject(pPtr, ptr); GC.KeepAlive(this); }

	#endregion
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
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion
	#endregion
};
