/*
 * Three sealed owners of native records: a values observer, a planes manager handle and a planes
 * manager observer. Each keeps a pointer to its record and dereferences it to reach the native
 * object. All three split disposal the same way: Dispose runs DestroyHandle and suppresses the
 * finalizer, while the finalizer runs FinalizeHandle.
 */
using System;
using Cnc.PlanesManager.Observable;

public sealed partial class NativeValuesObserver : IDisposable
{
	private unsafe NativeLayouts.NativeValuesObserverRecord* pPtr;

	public unsafe ManagedUI.Interop.ValuesObserverNative* op_MemberSelection()
	{
		// The record's first pointer-sized field holds the observer, and it is read again on each
		// call.
		return *(ManagedUI.Interop.ValuesObserverNative**)pPtr;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetValuesObserver(pPtr);
	}

	~NativeValuesObserver()
	{
		Dispose(false);
	}

	private void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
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
	}
}

public sealed partial class NativePlanesManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativePlanesManagerRecord* pPtr;

	public unsafe IPlanesManager* GetPlanesManager()
	{
		// GetPlanesManager and op_MemberSelection read the same first pointer-sized field of the
		// record, so they return the same pointer.
		return *(IPlanesManager**)pPtr;
	}

	public unsafe IPlanesManager* op_MemberSelection()
	{
		return *(IPlanesManager**)pPtr;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetPlanesManagerHandle(pPtr);
	}

	~NativePlanesManagerHandle()
	{
		Dispose(false);
	}

	private void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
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
	}
}

public sealed partial class NativePlanesManagerObserver : IDisposable
{
	private unsafe NativeLayouts.NativePlanesManagerObserverRecord* pPtr;

	public unsafe void reset()
	{
		NativeMethods.ResetPlanesManagerObserver(pPtr);
	}

	~NativePlanesManagerObserver()
	{
		Dispose(false);
	}

	private void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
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
	}
}
