/*
 * Wraps a native sort-direction observer record behind IDisposable: reset passes pPtr to
 * NativeMethods.ResetSortDirectionObserver, and Dispose(bool) calls ReleaseNativePointer when
 * disposing or FinalizeNativePointer otherwise.
 */
using System;
using System.Runtime.ExceptionServices;

#region Native iPtr Classes

public sealed partial class SortDirectionObserverHandle : IDisposable
{
	private unsafe NativeLayouts.PlanesSortDirectionObserverRecord* pPtr;

	#region Public Properties

	public unsafe void reset()
	{
		NativeMethods.ResetSortDirectionObserver(pPtr);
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
