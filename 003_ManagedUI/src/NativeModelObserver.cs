/*
 * Follows a native file migrator's model for NativeBackedViewModel, which builds it with the model
 * pointer and RaisePropertyChanged. It is disposed after the property destroyers run but before
 * the model handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeModelObserver : IDisposable
{
	private unsafe NativeFileMigratorObserverRecord* pPtr;

	public unsafe void reset()
	{
		Module1.ResetFileMigratorObserver(pPtr);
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
