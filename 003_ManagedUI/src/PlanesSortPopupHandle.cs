/*
 * Wraps a native sort-popup record behind IDisposable. GetModel and op_MemberSelection both return
 * the ISortPopup pointer stored at the start of the record that pPtr points to. reset passes pPtr
 * to NativeMethods.ResetSortPopup. Dispose chooses ReleaseNativePointer or FinalizeNativePointer.
 */
using System;
using System.Runtime.ExceptionServices;

#region Native iPtr Classes

public sealed partial class PlanesSortPopupHandle : IDisposable
{
	private unsafe NativeLayouts.PlanesSortPopupRecord* pPtr;

	#region Public Properties

	public unsafe Cnc.PlanesManager.Observable.ISortPopup* GetModel()
	{
		// Reads the record's first pointer-sized field as the model pointer.
		Cnc.PlanesManager.Observable.ISortPopup* model = *(Cnc.PlanesManager.Observable.ISortPopup**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe Cnc.PlanesManager.Observable.ISortPopup* op_MemberSelection()
	{
		// Same read as GetModel, returning the same pointer.
		Cnc.PlanesManager.Observable.ISortPopup* model = *(Cnc.PlanesManager.Observable.ISortPopup**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetSortPopup(pPtr);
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
