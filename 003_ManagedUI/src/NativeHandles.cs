/*
 * Managed owners of native records. Each class keeps a pointer to one NativeLayouts record and
 * routes its release through Dispose to DisposeManaged or DisposeUnmanaged. The model handles, for
 * migratable version, splash screen manager, function-table command and migration folder info,
 * also give out the interface pointer stored at the start of their record. They do this through
 * GetHandle and through op_MemberSelection, which has the same body. The observer handles have
 * only reset and Dispose. reset passes the record to a matching NativeMethods call, and each
 * method ends with GC.KeepAlive on the handle.
 */
using System;

public sealed partial class ModelObserverHandle : IDisposable
{
	/// <summary>
	/// Typed as the file-type option observer record; MigratableFileTypeViewModelBase holds this
	/// class as its observer handle.
	/// </summary>
	private unsafe NativeLayouts.MigratableFileTypeOptionObserverRecord* pPtr;

	public unsafe void reset()
	{
		NativeMethods.ResetModelObserver(pPtr);
		// Keeps this handle reachable until the native reset has returned.
		GC.KeepAlive(this);
	}

	/// <summary>
	/// disposing true, as passed from Dispose(), goes to DisposeManaged; false goes to
	/// DisposeUnmanaged.
	/// </summary>
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Tells the runtime that finalization is not needed once Dispose(true) has run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class MigratableVersionHandle : IDisposable
{
	private unsafe NativeLayouts.MigratableVersionRecord* pPtr;

	public unsafe IMigratableVersionOption* GetHandle()
	{
		// Casting pPtr to a pointer-to-pointer and dereferencing it reads the record's first
		// pointer-sized field as the interface pointer; no other field is read. If that field
		// holds null, null is returned.
		IMigratableVersionOption* handle = *(IMigratableVersionOption**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	/// <summary>
	/// Same body as GetHandle; both return the pointer at the start of the record.
	/// </summary>
	public unsafe IMigratableVersionOption* op_MemberSelection()
	{
		IMigratableVersionOption* handle = *(IMigratableVersionOption**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	public unsafe void reset()
	{
		// Passes the record pointer itself, not the interface pointer that GetHandle reads.
		NativeMethods.ResetMigratableVersion(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class MigratableVersionObserverHandle : IDisposable
{
	private unsafe NativeLayouts.MigratableVersionObserverRecord* pPtr;

	public unsafe void reset()
	{
		// The record pointer goes to the matching observer reset call in NativeMethods.
		NativeMethods.ResetMigratableVersionObserver(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class SplashScreenManagerHandle : IDisposable
{
	private unsafe NativeLayouts.SplashScreenManagerRecord* pPtr;

	public unsafe ISplashScreenManager* GetHandle()
	{
		// Read from the record's first field, as in the other model handles;
		// SplashScreenViewModelBase.RawNativeModel reaches the manager through here.
		ISplashScreenManager* handle = *(ISplashScreenManager**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	public unsafe ISplashScreenManager* op_MemberSelection()
	{
		ISplashScreenManager* handle = *(ISplashScreenManager**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	public unsafe void reset()
	{
		// Passes the whole record pointer, not the manager pointer read above.
		NativeMethods.ResetSplashScreenManager(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class SplashScreenManagerObserverHandle : IDisposable
{
	private unsafe NativeLayouts.SplashScreenManagerObserverRecord* pPtr;

	public unsafe void reset()
	{
		// Resets the splash screen observer record, keeping this handle alive until the call
		// returns.
		NativeMethods.ResetSplashScreenManagerObserver(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class FunctionTableCommandHandle : IDisposable
{
	private unsafe NativeLayouts.NativeFunctionTableCommand* pPtr;

	public unsafe Cnc.IFunctionTableCommand* GetHandle()
	{
		// FunctionTableCommandViewModelBase.RawNativeModel reads the command pointer through this
		// first-field read.
		Cnc.IFunctionTableCommand* handle = *(Cnc.IFunctionTableCommand**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	public unsafe Cnc.IFunctionTableCommand* op_MemberSelection()
	{
		Cnc.IFunctionTableCommand* handle = *(Cnc.IFunctionTableCommand**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	public unsafe void reset()
	{
		// The record pointer is passed unchanged to the native reset.
		NativeMethods.ResetFunctionTableCommand(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class FunctionTableCommandObserverHandle : IDisposable
{
	private unsafe NativeLayouts.FunctionTableCommandObserverRecord* pPtr;

	public unsafe void reset()
	{
		// Observer handle for the function-table command base; like the other observers, it has no
		// getter.
		NativeMethods.ResetFunctionTableCommandObserver(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class MigrationFolderInfoHandle : IDisposable
{
	private unsafe NativeLayouts.MigrationFolderInfoRecord* pPtr;

	public unsafe IMigrationFolderInfo* GetHandle()
	{
		// Same first-field read as the other model handles, here giving the migration folder info
		// pointer.
		IMigrationFolderInfo* handle = *(IMigrationFolderInfo**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	public unsafe IMigrationFolderInfo* op_MemberSelection()
	{
		IMigrationFolderInfo* handle = *(IMigrationFolderInfo**)pPtr;
		GC.KeepAlive(this);
		return handle;
	}

	public unsafe void reset()
	{
		// Passes the folder info record itself to its native reset.
		NativeMethods.ResetMigrationFolderInfo(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class MigrationFolderObserverHandle : IDisposable
{
	private unsafe NativeLayouts.MigrationFolderObserverRecord* pPtr;

	public unsafe void reset()
	{
		// The migration folder observer record goes to its own NativeMethods reset.
		NativeMethods.ResetMigrationFolderObserver(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}

	public void Dispose()
	{
		// Dispose(true) comes before SuppressFinalize, in the same order as every handle in this
		// file.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
