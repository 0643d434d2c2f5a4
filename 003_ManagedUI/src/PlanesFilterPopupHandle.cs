/*
 * Wraps a native filter-popup record behind IDisposable. GetModel and op_MemberSelection both
 * return the IFilterPopup pointer stored at the start of the record that pPtr points to. reset
 * passes pPtr to NativeMethods.ResetFilterPopup. Dispose chooses ReleaseNativePointer or
 * FinalizeNativePointer.
 */
using System;
using System.Runtime.ExceptionServices;

#region Native iPtr Classes

public sealed partial class PlanesFilterPopupHandle : IDisposable
{
	private unsafe NativeLayouts.PlanesFilterPopupRecord* pPtr;

	#region Public Properties

	public unsafe Cnc.PlanesManager.Observable.IFilterPopup* GetModel()
	{
		// Reads the record's first pointer-sized field as the model pointer.
		Cnc.PlanesManager.Observable.IFilterPopup* model = *(Cnc.PlanesManager.Observable.IFilterPopup**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe Cnc.PlanesManager.Observable.IFilterPopup* op_MemberSelection()
	{
		// Same read as GetModel, returning the same pointer.
		Cnc.PlanesManager.Observable.IFilterPopup* model = *(Cnc.PlanesManager.Observable.IFilterPopup**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetFilterPopup(pPtr);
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
