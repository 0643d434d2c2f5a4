/*
 * Owns a 16-byte native record that points at a CursorPositionWrappingBlock.
 * AutoCursorPositionCollection builds it from Module1.NewWrapping and calls reset first in its
 * cleanup. It disposes this handle last, after the collection observer.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeStructHandle :
	IDisposable
{
	private unsafe NativeStructRecord* pPtr;

	/// <summary>
	/// Allocates a 16-byte native holder for target; if ConstructNativeStructWrapping throws, the block is freed and the
	/// exception rethrown so nothing leaks.
	/// </summary>
	public unsafe NativeStructHandle(CursorPositionWrappingBlock* target)
	{
		NativeStructRecord* allocated = (NativeStructRecord*)global::Module1.@new(16UL);
		try
		{
			if (allocated != null)
			{
				this.pPtr = global::Module1.ConstructNativeStructWrapping(allocated, target);
			}
			else
			{
				this.pPtr = null;
			}
		}
		catch
		{
			global::Module1.delete(allocated, 16UL);
			throw;
		}
	}

	public unsafe CursorPositionWrappingBlock* GetTarget()
	{
		// The record's first field holds the target block pointer.
		CursorPositionWrappingBlock* ptr = *(CursorPositionWrappingBlock**)pPtr;
		GC.KeepAlive(this);
		return ptr;
	}

	public unsafe void reset()
	{
		global::Module1.ResetNativeStructWrapping(this.pPtr);
		GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// A true argument, as the public Dispose passes, takes the DisposeManaged path; a caller
		// passing false reaches ReleaseNative instead.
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
