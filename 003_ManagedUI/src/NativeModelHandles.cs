/*
 * Wraps native model and observer records in disposable managed objects. The three model handles
 * build a record from an interface pointer through Module1.NewModel and hand the pointer back
 * through get and op_MemberSelection. The two observers build theirs through Module1.NewObserver
 * with a ModelObserverSink around the propertyChanged callback, and they offer only reset. Every
 * class tears down the same way: Dispose, or the finalizer if Dispose is never called, runs reset
 * and then Module1.FreeRecord on the record pointer.
 */
using System;
using ManagedUI.Interop;

/// <summary>
/// The model handles and observers of the view-model bases that name them (NativeModelViewModelBase,
/// MigratableFileTypeViewModelBase, NativeAutoCursorPositionViewModelBase): each keeps a record whose first slot is the
/// model's interface pointer, or the native observer that forwards the model's notices.
/// </summary>
public sealed partial class NativeModelHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBrowserStorage* pPtr;

	public unsafe NativeModelHandle(IProductFeedbackBrowserManager* model) { pPtr = Module1.NewModel<NativeLayouts.NativeBrowserStorage>(model); }

	/// <summary>
	/// GC.KeepAlive after the read keeps this wrapper reachable until the pointer is loaded.
	/// Without it, since this is not used after pPtr, the finalizer could free the record mid-read.
	/// </summary>
	public unsafe IProductFeedbackBrowserManager* get() { var result = *(IProductFeedbackBrowserManager**)pPtr; GC.KeepAlive(this); return result; }

	public unsafe IProductFeedbackBrowserManager* op_MemberSelection() { return get(); }

	public unsafe void reset() { Module1.ResetModel(pPtr); GC.KeepAlive(this); }

	~NativeModelHandle() { Dispose(false); }

	/// <summary>
	/// reset runs first because it still needs the record. FreeRecord then gets pPtr by ref, so it
	/// can change the field as it frees.
	/// </summary>
	private unsafe void Dispose(bool disposing) { reset(); Module1.FreeRecord(ref pPtr); }

	/// <summary>
	/// SuppressFinalize after the teardown keeps the finalizer from running reset and FreeRecord a
	/// second time on this object.
	/// </summary>
	public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
}

public sealed partial class NativeBrowserManagerObserver : IDisposable
{
	private unsafe NativeLayouts.NativeBrowserObserver* pPtr;

	/// <summary>
	/// This class does not keep propertyChanged; the callback lives on in the new ModelObserverSink
	/// that NewObserver takes along with the model.
	/// </summary>
	public unsafe NativeBrowserManagerObserver(IProductFeedbackBrowserManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeBrowserObserver>(model, new ModelObserverSink(propertyChanged)); }

	public unsafe void reset() { Module1.ResetObserver(pPtr); GC.KeepAlive(this); }

	~NativeBrowserManagerObserver() { Dispose(false); }

	private unsafe void Dispose(bool disposing) { reset(); Module1.FreeRecord(ref pPtr); }

	public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
}

public sealed partial class NativeMigratableFileTypeOption : IDisposable
{
	private unsafe NativeLayouts.NativeMigratableFileTypeOptionRecord* pPtr;

	public unsafe NativeMigratableFileTypeOption(IMigratableFileTypeOption* model) { pPtr = Module1.NewModel<NativeLayouts.NativeMigratableFileTypeOptionRecord>(model); }

	/// <summary>
	/// Unlike the other two handles, this get does not cast the record's first slot; it asks
	/// Module1.ReadMigratableFileTypeOption for the pointer.
	/// </summary>
	public unsafe IMigratableFileTypeOption* get() { var result = Module1.ReadMigratableFileTypeOption(pPtr); GC.KeepAlive(this); return result; }

	public unsafe IMigratableFileTypeOption* op_MemberSelection() { return get(); }

	public unsafe void reset() { Module1.ResetModel(pPtr); GC.KeepAlive(this); }

	~NativeMigratableFileTypeOption() { Dispose(false); }

	private unsafe void Dispose(bool disposing) { reset(); Module1.FreeRecord(ref pPtr); }

	public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
}

public sealed partial class CursorNativeModel : IDisposable
{
	private unsafe NativeLayouts.NativeCursorStorage* pPtr;

	public unsafe CursorNativeModel(IEditableAutoCursorPosition* model) { pPtr = Module1.NewModel<NativeLayouts.NativeCursorStorage>(model); }

	public unsafe IEditableAutoCursorPosition* @get() { var result = *(IEditableAutoCursorPosition**)pPtr; GC.KeepAlive(this); return result; }

	public unsafe IEditableAutoCursorPosition* op_MemberSelection() { return @get(); }

	public unsafe void reset() { Module1.ResetModel(pPtr); GC.KeepAlive(this); }

	~CursorNativeModel() { Dispose(false); }

	private unsafe void Dispose(bool disposing) { reset(); Module1.FreeRecord(ref pPtr); }

	public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
}

public sealed partial class CursorModelObserver : IDisposable
{
	private unsafe NativeLayouts.NativeCursorObserver* pPtr;

	public unsafe CursorModelObserver(IEditableAutoCursorPosition* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeCursorObserver>(model, new ModelObserverSink(propertyChanged)); }

	public unsafe void reset() { Module1.ResetObserver(pPtr); GC.KeepAlive(this); }

	~CursorModelObserver() { Dispose(false); }

	private unsafe void Dispose(bool disposing) { reset(); Module1.FreeRecord(ref pPtr); }

	public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
}
