/*
 * Gives each managed handle its constructor, finalizer and release pair over Module1's records. A
 * model handle's constructor calls NewModel with the interface pointer. A property observer wraps
 * its propertyChanged callback in a ModelObserverSink and calls NewObserver, and a collection
 * observer is handed a ready sink. A values observer calls NewValuesObserver, which feeds the
 * existing values to added before the observer is built. In each class the dispose-path member
 * only calls the finalize-path member, which runs reset() before FreeRecord, and most classes also
 * declare a finalizer that calls Dispose(false).
 */
using System;

/// <summary>
/// The handles' own life cycle (C++/CLI: ~T() runs !T()): Dispose(true) goes through the finalizing
/// member, which resets the record (the model's reference or the native observer is released) and
/// frees it once; the field is cleared, so a second Dispose or a later finalizer finds nothing to free.
/// A handle is made over its model's interface pointer, an observer over the model and the callback
/// that takes the model's notices (see NativePlanesManagerHandle, NativePlanesManagerObserver).
/// </summary>
public sealed partial class MachineGroupCollectionObserver
{
	/// <summary>
	/// The sink comes from the caller ready built, for example from FollowCollection. Item
	/// additions and removals on the collection go to that sink rather than to a property callback.
	/// </summary>
	public unsafe MachineGroupCollectionObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.MachineGroupCollectionObserverRecord>(collection, sink); }
	~MachineGroupCollectionObserver() { Dispose(false); }
	/// <summary>
	/// The dispose path only forwards to the release below, so disposing and finalizing both go
	/// through one body.
	/// </summary>
	private void DisposeManaged() { ReleaseNative(); }
	/// <summary>
	/// reset() runs while pPtr still names the record. Only then does FreeRecord return the
	/// record's memory and set pPtr to null, so the order cannot be swapped.
	/// </summary>
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FileTypeOptionReferenceHandle
{
	/// <summary>
	/// Model handle: the record keeps the option reference's interface pointer alive with one
	/// reference until reset; a null pointer gives a record whose reset does nothing.
	/// </summary>
	public unsafe FileTypeOptionReferenceHandle(global::IZipToGoFileTypeOptionReference* model) { pPtr = Module1.NewModel<NativeLayouts.FileTypeOptionReferenceRecord>(model); }
	~FileTypeOptionReferenceHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesFilterPopupHandle
{
	/// <summary>
	/// Holds the planes filter popup. The levels filter popup is a different interface and has
	/// FilterPopupHandle instead.
	/// </summary>
	public unsafe PlanesFilterPopupHandle(global::Cnc.PlanesManager.Observable.IFilterPopup* model) { pPtr = Module1.NewModel<NativeLayouts.PlanesFilterPopupRecord>(model); }
	~PlanesFilterPopupHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class GraphicsOverlayManagerHandle
{
	/// <summary>
	/// The handle's own reference keeps the overlay manager alive at least until this handle is
	/// reset.
	/// </summary>
	public unsafe GraphicsOverlayManagerHandle(global::IGraphicsOverlayManager* model) { pPtr = Module1.NewModel<NativeLayouts.GraphicsOverlayManagerRecord>(model); }
	~GraphicsOverlayManagerHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class GraphicsObserverHandle
{
	/// <summary>
	/// This observer's block takes a reference of its own, separate from
	/// GraphicsOverlayManagerHandle's, so the two may be released in either order without the
	/// manager's count reaching zero early.
	/// </summary>
	public unsafe GraphicsObserverHandle(global::IGraphicsOverlayManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.GraphicsObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~GraphicsObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModel
{
	/// <summary>
	/// Model record over the gview overlay panel; NativeGviewOverlayPanelObserver follows changes
	/// on the same interface.
	/// </summary>
	public unsafe NativeModel(global::IGviewOverlayPanel* model) { pPtr = Module1.NewModel<NativeLayouts.NativeGviewOverlayPanelRecord>(model); }
	~NativeModel() { Dispose(false); }
	private void OnDispose() { OnFinalize(); }
	/// <summary>
	/// OnDispose also ends here, so both paths share this one release.
	/// </summary>
	private unsafe void OnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeGviewOverlayPanelObserver
{
	/// <summary>
	/// The callback reaches the model only through the sink. The observer block pins that sink with
	/// a GCHandle until the record is reset.
	/// </summary>
	public unsafe NativeGviewOverlayPanelObserver(global::IGviewOverlayPanel* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeGviewOverlayPanelObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeGviewOverlayPanelObserver() { Dispose(false); }
	private void OnDispose() { OnFinalize(); }
	private unsafe void OnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionObserverHandle
{
	/// <summary>
	/// Observes the planes sort popup's editable sort direction; the levels one is observed by
	/// SortDirectionObserver.
	/// </summary>
	public unsafe SortDirectionObserverHandle(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.PlanesSortDirectionObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortDirectionObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class QuickMaskPanelObserverHandle
{
	/// <summary>
	/// Property observer for the quick mask panel, paired with QuickMaskPanelHandle over the same
	/// interface.
	/// </summary>
	public unsafe QuickMaskPanelObserverHandle(global::IGraphicsOverlayQuickMaskPanel* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.QuickMaskPanelObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~QuickMaskPanelObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class AutoCursorPositionCollectionObserver
{
	/// <summary>
	/// Same collection-observer shape as MachineGroupCollectionObserver over another record layout;
	/// what happens to each inserted or removed item is up to the sink passed in.
	/// </summary>
	public unsafe AutoCursorPositionCollectionObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.AutoCursorPositionCollectionObserverRecord>(collection, sink); }
	~AutoCursorPositionCollectionObserver() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeEditableExtractModeHandle
{
	/// <summary>
	/// Holds the wizard's editable extract mode with one reference; the wizard itself is held by
	/// NativeWizardManagerHandle.
	/// </summary>
	public unsafe NativeEditableExtractModeHandle(global::IZipToGoWizardManager.IEditableFileExtractMode* model) { pPtr = Module1.NewModel<NativeLayouts.NativeEditableExtractModeRecord>(model); }
	~NativeEditableExtractModeHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeExtractModeObserverHandle
{
	/// <summary>
	/// Passes the extract mode's property changes to propertyChanged through a sink that is
	/// registered while the constructor runs.
	/// </summary>
	public unsafe NativeExtractModeObserverHandle(global::IZipToGoWizardManager.IEditableFileExtractMode* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeExtractModeObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeExtractModeObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFileMigratorHandle
{
	/// <summary>
	/// Holds one reference on the file migrator. NativeModelObserver registers a separate sink on
	/// the same interface with its own reference.
	/// </summary>
	public unsafe NativeFileMigratorHandle(global::IFileMigrator* model) { pPtr = Module1.NewModel<NativeLayouts.NativeFileMigratorRecord>(model); }
	~NativeFileMigratorHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFolderInfoHandle
{
	/// <summary>
	/// Model record over the folder info interface; the record keeps its one reference until
	/// reset() gives it back.
	/// </summary>
	public unsafe NativeFolderInfoHandle(global::IZipToGoFolderInfo* model) { pPtr = Module1.NewModel<NativeLayouts.NativeFolderInfoRecord>(model); }
	~NativeFolderInfoHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFolderObserverHandle
{
	/// <summary>
	/// Folder info observer. Its block holds its own reference on the folder model, apart from any
	/// reference a NativeFolderInfoHandle holds.
	/// </summary>
	public unsafe NativeFolderObserverHandle(global::IZipToGoFolderInfo* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeFolderObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeFolderObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeCollectionObserver
{
	/// <summary>
	/// General collection observer: the caller passes the collection pointer and the sink that
	/// decides what each addition and removal does to the view model's list.
	/// </summary>
	public unsafe NativeCollectionObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.NativeCollectionObserverRecord>(collection, sink); }
	~NativeCollectionObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineGroupHandle
{
	/// <summary>
	/// Holds a toolpath defaults machine group with one reference until reset.
	/// </summary>
	public unsafe NativeMachineGroupHandle(global::IToolpathDefaultsMachineGroup* model) { pPtr = Module1.NewModel<NativeLayouts.NativeMachineGroupRecord>(model); }
	~NativeMachineGroupHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineGroupObserver
{
	/// <summary>
	/// Observer on the same machine group interface. Unlike the collection observers, it takes a
	/// propertyChanged callback and builds the sink itself.
	/// </summary>
	public unsafe NativeMachineGroupObserver(global::IToolpathDefaultsMachineGroup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeMachineGroupObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeMachineGroupObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeToolpathGroupWrapper
{
	/// <summary>
	/// The finalizer and release work on whatever record pPtr holds; FreeRecord does nothing once
	/// pPtr is null.
	/// </summary>
	~NativeToolpathGroupWrapper() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeToolpathGroupObserver
{
	/// <summary>
	/// Collection observer over a toolpath group collection, taking the caller's sink as given.
	/// </summary>
	public unsafe NativeToolpathGroupObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.NativeToolpathGroupObserverRecord>(collection, sink); }
	~NativeToolpathGroupObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineManagerHandle
{
	/// <summary>
	/// Holds the toolpath defaults manager; NativeManagerModelObserver observes the same interface
	/// with a reference of its own.
	/// </summary>
	public unsafe NativeMachineManagerHandle(global::IToolpathDefaultsManager* model) { pPtr = Module1.NewModel<NativeLayouts.NativeMachineManagerRecord>(model); }
	~NativeMachineManagerHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerModelObserver
{
	/// <summary>
	/// Nothing in this class keeps the new sink; only the observer block's GCHandle does, until
	/// reset.
	/// </summary>
	public unsafe NativeManagerModelObserver(global::IToolpathDefaultsManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeManagerModelObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeManagerModelObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeEditableOriginHandle
{
	/// <summary>
	/// Holds the editable defaults origin with one reference per handle.
	/// </summary>
	public unsafe NativeEditableOriginHandle(global::IToolpathDefaultsManager.IEditableDefaultsOrigin* model) { pPtr = Module1.NewModel<NativeLayouts.NativeEditableOriginRecord>(model); }
	~NativeEditableOriginHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeOriginObserver
{
	/// <summary>
	/// Observes that origin's properties. On reset the sink is taken off the model before the
	/// block's model reference is dropped.
	/// </summary>
	public unsafe NativeOriginObserver(global::IToolpathDefaultsManager.IEditableDefaultsOrigin* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeOriginObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeOriginObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeValuesObserver
{
	/// <summary>
	/// By the time this returns, each value already present has gone to added; a value holding
	/// three standard values calls added three times before NewObserver runs. Later additions and
	/// removals arrive through the sink.
	/// </summary>
	internal unsafe NativeValuesObserver(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.NativeValuesObserverRecord>(value, name, added, removed); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativePlanesManagerHandle
{
	/// <summary>
	/// Model handle over the planes manager; its dispose member forwards to the finalize member as
	/// in the other handles.
	/// </summary>
	public unsafe NativePlanesManagerHandle(Cnc.PlanesManager.Observable.IPlanesManager* model) { pPtr = Module1.NewModel<NativeLayouts.NativePlanesManagerRecord>(model); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativePlanesManagerObserver
{
	/// <summary>
	/// Planes manager property observer, built like the others with a sink over propertyChanged.
	/// </summary>
	public unsafe NativePlanesManagerObserver(Cnc.PlanesManager.Observable.IPlanesManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativePlanesManagerObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ModelObserverHandle
{
	/// <summary>
	/// Observes a migratable file type option's properties through a sink registered during
	/// construction.
	/// </summary>
	public unsafe ModelObserverHandle(global::IMigratableFileTypeOption* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.MigratableFileTypeOptionObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~ModelObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigratableVersionHandle
{
	/// <summary>
	/// Holds a migratable version option with one reference.
	/// </summary>
	public unsafe MigratableVersionHandle(global::IMigratableVersionOption* model) { pPtr = Module1.NewModel<NativeLayouts.MigratableVersionRecord>(model); }
	~MigratableVersionHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigratableVersionObserverHandle
{
	/// <summary>
	/// Observer over the same version option, paired with MigratableVersionHandle.
	/// </summary>
	public unsafe MigratableVersionObserverHandle(global::IMigratableVersionOption* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.MigratableVersionObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~MigratableVersionObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SplashScreenManagerHandle
{
	/// <summary>
	/// Holds the splash screen manager with a reference of its own until reset.
	/// </summary>
	public unsafe SplashScreenManagerHandle(global::ISplashScreenManager* model) { pPtr = Module1.NewModel<NativeLayouts.SplashScreenManagerRecord>(model); }
	~SplashScreenManagerHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SplashScreenManagerObserverHandle
{
	/// <summary>
	/// Passes the splash screen manager's property changes to propertyChanged.
	/// </summary>
	public unsafe SplashScreenManagerObserverHandle(global::ISplashScreenManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.SplashScreenManagerObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SplashScreenManagerObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FunctionTableCommandHandle
{
	/// <summary>
	/// Holds a function table command with one reference, filled through the same NewModel path as
	/// the other handles.
	/// </summary>
	public unsafe FunctionTableCommandHandle(global::Cnc.IFunctionTableCommand* model) { pPtr = Module1.NewModel<NativeLayouts.NativeFunctionTableCommand>(model); }
	~FunctionTableCommandHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FunctionTableCommandObserverHandle
{
	/// <summary>
	/// Observer on the same command interface; its block keeps the command alive while the sink is
	/// registered.
	/// </summary>
	public unsafe FunctionTableCommandObserverHandle(global::Cnc.IFunctionTableCommand* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.FunctionTableCommandObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~FunctionTableCommandObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigrationFolderInfoHandle
{
	/// <summary>
	/// Holds a migration folder info with one reference.
	/// </summary>
	public unsafe MigrationFolderInfoHandle(global::IMigrationFolderInfo* model) { pPtr = Module1.NewModel<NativeLayouts.MigrationFolderInfoRecord>(model); }
	~MigrationFolderInfoHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigrationFolderObserverHandle
{
	/// <summary>
	/// Observer on the migration folder info, paired with MigrationFolderInfoHandle.
	/// </summary>
	public unsafe MigrationFolderObserverHandle(global::IMigrationFolderInfo* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.MigrationFolderObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~MigrationFolderObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class CollectionObserverHandle
{
	/// <summary>
	/// Collection observer whose caller supplies both the collection and its sink.
	/// </summary>
	public unsafe CollectionObserverHandle(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.CollectionObserverRecord>(collection, sink); }
	~CollectionObserverHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerModel
{
	/// <summary>
	/// Holds the IMyDorririaManager model with one reference.
	/// </summary>
	public unsafe NativeManagerModel(global::IMyDorririaManager* model) { pPtr = Module1.NewModel<NativeLayouts.NativeManagerModelRecord>(model); }
	~NativeManagerModel() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerObserver
{
	/// <summary>
	/// Observer on the same manager interface; its sink passes the manager's property changes to
	/// propertyChanged.
	/// </summary>
	public unsafe NativeManagerObserver(global::IMyDorririaManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeManagerObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeManagerObserver() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModelObserver
{
	/// <summary>
	/// Observer over the file migrator, paired with NativeFileMigratorHandle. With both alive, the
	/// migrator carries two references from this side, one per record, so resetting either one
	/// leaves the other valid.
	/// </summary>
	public unsafe NativeModelObserver(global::IFileMigrator* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeFileMigratorObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeModelObserver() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeObserverHandle
{
	~NativeObserverHandle() { Dispose(false); }
	/// <summary>
	/// DisposeManaged and the finalizer path both end in ReleaseNative.
	/// </summary>
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeStructHandle
{
	~NativeStructHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeUserModel
{
	/// <summary>
	/// Holds the IMyDorririaUser model with one reference.
	/// </summary>
	public unsafe NativeUserModel(global::IMyDorririaUser* model) { pPtr = Module1.NewModel<NativeLayouts.NativeUserModelRecord>(model); }
	~NativeUserModel() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeUserObserver
{
	/// <summary>
	/// Observer on the user model. Its block has its own model reference, so it stays valid even
	/// after NativeUserModel is reset.
	/// </summary>
	public unsafe NativeUserObserver(global::IMyDorririaUser* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeUserObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeUserObserver() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeValueObserver
{
	/// <summary>
	/// The global NativeValueObserver; the one in ManagedUI.Interop below is a separate class.
	/// </summary>
	~NativeValueObserver() { Dispose(false); }
	private void ReleaseOnDispose() { ReleaseOnFinalize(); }
	private unsafe void ReleaseOnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeWizardManagerHandle
{
	/// <summary>
	/// Holds the wizard manager with one reference.
	/// </summary>
	public unsafe NativeWizardManagerHandle(global::IZipToGoWizardManager* model) { pPtr = Module1.NewModel<NativeLayouts.NativeWizardManagerRecord>(model); }
	~NativeWizardManagerHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeWizardObserverHandle
{
	/// <summary>
	/// Observer on the wizard manager. Resetting it takes the sink off the model before the sink's
	/// handle is freed.
	/// </summary>
	public unsafe NativeWizardObserverHandle(global::IZipToGoWizardManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeWizardObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeWizardObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ObserverHandle
{
	/// <summary>
	/// Observer on the recent functions manager, paired with RecentFunctionsHandle over the same
	/// interface.
	/// </summary>
	public unsafe ObserverHandle(global::IRecentFunctionsManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.RecentFunctionsObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~ObserverHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class OperationCollectionHandle
{
	~OperationCollectionHandle() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class OperationReferenceHandle
{
	/// <summary>
	/// Holds a toolpath defaults operation reference with one reference.
	/// </summary>
	public unsafe OperationReferenceHandle(global::IToolpathDefaultsOperationReference* model) { pPtr = Module1.NewModel<NativeLayouts.OperationReferenceRecord>(model); }
	~OperationReferenceHandle() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class OperationReferenceObserver
{
	/// <summary>
	/// Observes that operation reference's properties through its own sink and model reference.
	/// </summary>
	public unsafe OperationReferenceObserver(global::IToolpathDefaultsOperationReference* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.OperationReferenceObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~OperationReferenceObserver() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlaneRotateManagerHandle
{
	/// <summary>
	/// Holds the incremental plane rotate manager with one reference.
	/// </summary>
	public unsafe PlaneRotateManagerHandle(global::Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* model) { pPtr = Module1.NewModel<NativeLayouts.PlaneRotateManagerRecord>(model); }
	~PlaneRotateManagerHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlaneRotateObserverHandle
{
	/// <summary>
	/// Observer on the same plane rotate manager.
	/// </summary>
	public unsafe PlaneRotateObserverHandle(global::Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.PlaneRotateObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~PlaneRotateObserverHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesSortPopupHandle
{
	/// <summary>
	/// Holds the planes sort popup; SortPopupHandle holds the levels one, which is a different
	/// interface.
	/// </summary>
	public unsafe PlanesSortPopupHandle(global::Cnc.PlanesManager.Observable.ISortPopup* model) { pPtr = Module1.NewModel<NativeLayouts.PlanesSortPopupRecord>(model); }
	~PlanesSortPopupHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortPopupObserverHandle
{
	/// <summary>
	/// Observer on the planes sort popup.
	/// </summary>
	public unsafe SortPopupObserverHandle(global::Cnc.PlanesManager.Observable.ISortPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.PlanesSortPopupObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortPopupObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterPopupObserverHandle
{
	/// <summary>
	/// Observer on the planes filter popup, paired with PlanesFilterPopupHandle.
	/// </summary>
	public unsafe FilterPopupObserverHandle(global::Cnc.PlanesManager.Observable.IFilterPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.PlanesFilterPopupObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~FilterPopupObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesPanelHandle
{
	/// <summary>
	/// Holds the planes manager overlay panel from the graphics overlay namespace, which is a
	/// different interface from the planes manager held by NativePlanesManagerHandle.
	/// </summary>
	public unsafe PlanesPanelHandle(global::Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel* model) { pPtr = Module1.NewModel<NativeLayouts.NativePlanesPanel>(model); }
	~PlanesPanelHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesObserverHandle
{
	/// <summary>
	/// Observer on that overlay panel.
	/// </summary>
	public unsafe PlanesObserverHandle(global::Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.PlanesObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~PlanesObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class QuickMaskPanelHandle
{
	/// <summary>
	/// Holds the quick mask panel with one reference.
	/// </summary>
	public unsafe QuickMaskPanelHandle(global::IGraphicsOverlayQuickMaskPanel* model) { pPtr = Module1.NewModel<NativeLayouts.QuickMaskPanelRecord>(model); }
	~QuickMaskPanelHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class RecentFunctionsHandle
{
	/// <summary>
	/// Holds the recent functions manager with one reference.
	/// </summary>
	public unsafe RecentFunctionsHandle(global::IRecentFunctionsManager* model) { pPtr = Module1.NewModel<NativeLayouts.RecentFunctionsRecord>(model); }
	~RecentFunctionsHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesSortDirectionHandle
{
	/// <summary>
	/// Holds the planes sort direction; SortDirectionObserverHandle observes the same interface.
	/// </summary>
	public unsafe PlanesSortDirectionHandle(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* model) { pPtr = Module1.NewModel<NativeLayouts.PlanesSortDirectionRecord>(model); }
	~PlanesSortDirectionHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ToolpathGroupHandle
{
	/// <summary>
	/// Holds a toolpath group with one reference.
	/// </summary>
	public unsafe ToolpathGroupHandle(global::IToolpathDefaultsToolpathGroup* model) { pPtr = Module1.NewModel<NativeLayouts.ToolpathGroupRecord>(model); }
	~ToolpathGroupHandle() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ToolpathGroupObserver
{
	/// <summary>
	/// Observes that toolpath group's properties. NativeToolpathGroupObserver, by contrast, follows
	/// a collection with a caller's sink.
	/// </summary>
	public unsafe ToolpathGroupObserver(global::IToolpathDefaultsToolpathGroup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.ToolpathGroupObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~ToolpathGroupObserver() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ValueObserverHandle
{
	/// <summary>
	/// Works like NativeValuesObserver over another layout. added and removed each get a pointer to
	/// a local that holds the value's pointer, and it is valid only during that call.
	/// </summary>
	internal unsafe ValueObserverHandle(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.ValueObserverRecord>(value, name, added, removed); }
	~ValueObserverHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class WrappingHandle
{
	~WrappingHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MachineGroupWrappingHandle
{
	~MachineGroupWrappingHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ZipToGoFileCursor
{
	/// <summary>
	/// Observer, not a model handle: the file info gets a sink over propertyChanged, while
	/// ZipToGoFileHandle holds the same interface as a model record.
	/// </summary>
	public unsafe ZipToGoFileCursor(global::IZipToGoFileInfo* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.ZipToGoFileCursorRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~ZipToGoFileCursor() { Dispose(false); }
	private void ReleasePointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ZipToGoFileHandle
{
	/// <summary>
	/// Model record over the same file info, with its own reference.
	/// </summary>
	public unsafe ZipToGoFileHandle(global::IZipToGoFileInfo* model) { pPtr = Module1.NewModel<NativeLayouts.ZipToGoFileRecord>(model); }
	~ZipToGoFileHandle() { Dispose(false); }
	private void ReleasePointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterPopupHandle
{
	/// <summary>
	/// Holds the levels manager's filter popup with one reference.
	/// </summary>
	public unsafe FilterPopupHandle(global::Cnc.LevelsManager.Observable.IFilterPopup* model) { pPtr = Module1.NewModel<NativeLayouts.FilterPopupRecord>(model); }
	~FilterPopupHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	/// <summary>
	/// __dtorHelper also ends here, so disposing and finalizing share one release.
	/// </summary>
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterModelObserver
{
	/// <summary>
	/// Observer on the levels filter popup.
	/// </summary>
	public unsafe FilterModelObserver(global::Cnc.LevelsManager.Observable.IFilterPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.FilterModelObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~FilterModelObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortPopupHandle
{
	/// <summary>
	/// Holds the levels sort popup.
	/// </summary>
	public unsafe SortPopupHandle(global::Cnc.LevelsManager.Observable.ISortPopup* model) { pPtr = Module1.NewModel<NativeLayouts.SortPopupRecord>(model); }
	~SortPopupHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortModelObserver
{
	/// <summary>
	/// Observer on the levels sort popup.
	/// </summary>
	public unsafe SortModelObserver(global::Cnc.LevelsManager.Observable.ISortPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.SortModelObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortModelObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionHandle
{
	/// <summary>
	/// Holds the levels sort direction.
	/// </summary>
	public unsafe SortDirectionHandle(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* model) { pPtr = Module1.NewModel<NativeLayouts.SortDirectionRecord>(model); }
	~SortDirectionHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionObserver
{
	/// <summary>
	/// Observer on the levels sort direction, paired with SortDirectionHandle.
	/// </summary>
	public unsafe SortDirectionObserver(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.SortDirectionObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortDirectionObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeLevelsManagerHandle
{
	/// <summary>
	/// Holds the levels manager with one reference.
	/// </summary>
	public unsafe NativeLevelsManagerHandle(global::Cnc.LevelsManager.Observable.ILevelsManager* model) { pPtr = Module1.NewModel<NativeLayouts.NativeLevelsManagerRecord>(model); }
	~NativeLevelsManagerHandle() { Dispose(false); }
	private void ReleaseHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeStateObserver
{
	/// <summary>
	/// Observer on the levels manager's properties.
	/// </summary>
	public unsafe NativeStateObserver(global::Cnc.LevelsManager.Observable.ILevelsManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.NativeStateObserverRecord>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeStateObserver() { Dispose(false); }
	private void ReleaseObserver() { FinalizeObserver(); }
	private unsafe void FinalizeObserver() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class CollectionValuesObserver
{
	/// <summary>
	/// Values observer: existing values are passed to added before the sink starts following later
	/// changes.
	/// </summary>
	internal unsafe CollectionValuesObserver(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.CollectionValuesObserverRecord>(value, name, added, removed); }
	~CollectionValuesObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

namespace ManagedUI.Interop
{
	public sealed partial class NativeValueObserver
	{
		/// <summary>
		/// Shares its name with the global NativeValueObserver but is a separate class in
		/// ManagedUI.Interop, built as a values observer over its own record layout.
		/// </summary>
		internal unsafe NativeValueObserver(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.SortDirectionValuesObserverRecord>(value, name, added, removed); }
		~NativeValueObserver() { Dispose(false); }
		private void ReleaseObserver() { FinalizeObserver(); }
		private unsafe void FinalizeObserver() { reset(); Module1.FreeRecord(ref pPtr); }
	}
}
