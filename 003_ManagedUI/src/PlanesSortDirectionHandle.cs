/*
 * Wraps a native sort-direction record behind IDisposable. GetModel and op_MemberSelection both
 * return the IEditableSortDirection pointer stored at the start of the record that pPtr points to.
 * reset passes pPtr to NativeMethods.ResetSortDirection. Dispose chooses ReleaseNativePointer or
 * FinalizeNativePointer.
 */
using System;
using System.Runtime.ExceptionServices;

#region Native iPtr Classes

public sealed partial class PlanesSortDirectionHandle : IDisposable
{
	private unsafe NativeLayouts.PlanesSortDirectionRecord* pPtr;

	#region Public Properties

	public unsafe Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* GetModel()
	{
		// Reads the record's first pointer-sized field as the model pointer.
		Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* model = *(Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* op_MemberSelection()
	{
		Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* model = *(Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetSortDirection(pPtr);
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
		// Runs after Dispose(true), so a throw from ReleaseNativePointer leaves finalization in
		// place.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	#endregion
}

#endregion
