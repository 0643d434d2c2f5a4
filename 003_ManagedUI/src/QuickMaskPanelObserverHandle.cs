/*
 * Owns the native record of a quick mask panel observer. The reset method passes the record to
 * NativeMethods.ResetModelObserver. Dispose(true) calls DestroyPointer, and Dispose(false) calls
 * FinalizePointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Markup;
using System.Windows;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Timers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xaml;
using System.Media;
using System.Windows.Media.Animation;

public sealed partial class QuickMaskPanelObserverHandle : IDisposable
{
	private unsafe NativeLayouts.QuickMaskPanelObserverRecord* pPtr;

#pragma warning disable 1591
	public unsafe void reset()
	{
		// KeepAlive keeps this object reachable until the native reset returns.
		global::NativeMethods.ResetModelObserver(this.pPtr);
		GC.KeepAlive(this);
	}
#pragma warning restore 1591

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
		// Finalization is suppressed once the record has been destroyed explicitly.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
