using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CollectionValuesObserver : IDisposable
{
	/// <summary>
	/// Owns the native observer record; the first field of the record is read as the observed
	/// target pointer.
	/// </summary>
	private unsafe NativeLayouts.Record084* pPtr;

	[SpecialName]
	public unsafe ManagedUI.Interop.ObservedTarget* op_MemberSelection()
	{
		// Returns the pointer stored at the start of the record without taking ownership of it.
		ManagedUI.Interop.ObservedTarget* result = *(ManagedUI.Interop.ObservedTarget**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

#pragma warning disable 1591
	public unsafe void reset()
	{
		global::NativeMethods.ResetValuesObserver(this.pPtr);
		GC.KeepAlive(this);
	}
#pragma warning restore 1591

	/// <summary>
	/// Explicit disposal destroys the pointer, while the finalizer path only finalizes it, because
	/// other managed objects may already be gone by then.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DestroyPointer();
		}
		else
		{
			this.FinalizePointer();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
