/*
 * Wraps a native filter-popup observer record behind IDisposable: reset passes pPtr to
 * NativeMethods.ResetFilterPopupObserver, and Dispose(bool) calls ReleaseNativePointer on the
 * disposing path or FinalizeNativePointer otherwise.
 */
using System;
using System.Runtime.ExceptionServices;

#region Native iPtr Classes

public sealed partial class FilterPopupObserverHandle : IDisposable
{
	private unsafe NativeLayouts.PlanesFilterPopupObserverRecord* pPtr;

	#region Public Properties

	public unsafe void reset()
	{
		NativeMethods.ResetFilterPopupObserver(pPtr);
		// Keeps this handle reachable until the native reset call has returned.
		GC.KeepAlive(this);
	}

	#endregion

	#region Destroyer implementation

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(Boolean disposing)
	{
		if (disposing)
		{
			ReleaseNativePointer();
		}
		else
		{
			FinalizeNativePointer();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	#endregion
}

#endregion
