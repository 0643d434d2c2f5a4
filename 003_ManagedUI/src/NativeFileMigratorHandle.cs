/*
 * Holds the native file migrator for NativeBackedViewModel, whose RawNativeModel reads the pointer
 * through GetNativeMigrator. On teardown, DestroyProperties runs the registered property
 * destroyers before reset. Dispose(true) then disposes this handle after the model observer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeFileMigratorHandle : IDisposable
{
	private unsafe NativeFileMigratorRecord* pPtr;

	public unsafe IFileMigrator* GetNativeMigrator()
	{
		// The record's first field is the migrator pointer; GC.KeepAlive keeps this handle
		// reachable until the read completes.
		IFileMigrator* ptr = *(IFileMigrator**)pPtr;
		GC.KeepAlive(this);
		return ptr;
	}

	[SpecialName]
	public unsafe IFileMigrator* op_MemberSelection()
	{
		IFileMigrator* ptr = *(IFileMigrator**)pPtr;
		GC.KeepAlive(this);
		return ptr;
	}

	public unsafe void reset()
	{
		Module1.ResetFileMigrator(pPtr);
		GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
