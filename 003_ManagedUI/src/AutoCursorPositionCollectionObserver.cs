/*
 * Wraps a native record whose first field points at the auto cursor position collection, for
 * AutoCursorPositionCollection to use. That collection relays change notifications only while
 * GetNativeCollection returns non-null. On cleanup it detaches the observer through
 * op_MemberSelection before calling reset, and it disposes this handle afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class AutoCursorPositionCollectionObserver :
	IDisposable
{
	/// <summary>
	/// Native record; both accessors read its first field as the collection pointer.
	/// </summary>
	private unsafe AutoCursorPositionCollectionObserverRecord* pPtr;

	public unsafe NativeCollectionItem* GetNativeCollection()
	{
		NativeCollectionItem* ptr = *(NativeCollectionItem**)pPtr;
		GC.KeepAlive(this);
		return ptr;
	}

	[SpecialName]
	public unsafe NativeCollectionItem* op_MemberSelection()
	{
		NativeCollectionItem* ptr = *(NativeCollectionItem**)pPtr;
		GC.KeepAlive(this);
		return ptr;
	}

	public unsafe void reset()
	{
		global::Module1.ResetCursorPositionCollectionObserver(pPtr);
		GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DisposeManaged();
		}
		else
		{
			this.ReleaseNative();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
