using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.LevelsManager.Observable;

public sealed partial class NativeLevelsManagerHandle : IDisposable
{
	private unsafe NativeLayouts.Record003* pPtr;

	/// <summary>
	/// Returns the pointer stored in the first 8 bytes of the native record, the same read as
	/// op_MemberSelection.
	/// </summary>
	public unsafe ILevelsManager* GetLevelsManager()
	{
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ILevelsManager*)result;
	}

	[SpecialName]
	public unsafe ILevelsManager* op_MemberSelection()
	{
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ILevelsManager*)result;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetLevelsManager(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The managed path releases the handle. The finalizer path only finalizes it.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseHandle();
			return;
		}
		FinalizeHandle();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class NativeStateObserver : IDisposable
{
	private unsafe NativeLayouts.Record092* pPtr;

	/// <summary>
	/// Resets the native observer slot. The wrapper stays usable until it is disposed.
	/// </summary>
	public unsafe void reset()
	{
		NativeMethods.ResetStateObserver(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseObserver();
			return;
		}
		FinalizeObserver();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
