/*
 * Owns a native record whose first field is the quick mask panel pointer. GetPanel and
 * op_MemberSelection both read that field and return the same pointer, while reset and Dispose
 * hand the record to native cleanup.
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

public sealed partial class QuickMaskPanelHandle : IDisposable
{
	private unsafe NativeLayouts.QuickMaskPanelRecord* pPtr;

#pragma warning disable 1591
	public unsafe IGraphicsOverlayQuickMaskPanel *GetPanel()
	{
		global::IGraphicsOverlayQuickMaskPanel* result = *(global::IGraphicsOverlayQuickMaskPanel**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}
#pragma warning restore 1591

	[SpecialName]
	public unsafe IGraphicsOverlayQuickMaskPanel *op_MemberSelection()
	{
		global::IGraphicsOverlayQuickMaskPanel* result = *(global::IGraphicsOverlayQuickMaskPanel**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

#pragma warning disable 1591
	public unsafe void reset()
	{
		// Passes the record to NativeMethods.ResetPanelHandle. KeepAlive keeps this object
		// reachable through the native call.
		global::NativeMethods.ResetPanelHandle(this.pPtr);
		GC.KeepAlive(this);
	}
#pragma warning restore 1591

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose(true) calls DestroyPointer, while Dispose(false) calls FinalizePointer instead.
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
		// Suppresses finalization once explicit disposal has run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
