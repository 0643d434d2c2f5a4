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
	public unsafe MachineGroupCollectionObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.Record078>(collection, sink); }
	~MachineGroupCollectionObserver() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FileTypeOptionReferenceHandle
{
	public unsafe FileTypeOptionReferenceHandle(global::IZipToGoFileTypeOptionReference* model) { pPtr = Module1.NewModel<NativeLayouts.Record066>(model); }
	~FileTypeOptionReferenceHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesFilterPopupHandle
{
	public unsafe PlanesFilterPopupHandle(global::Cnc.PlanesManager.Observable.IFilterPopup* model) { pPtr = Module1.NewModel<NativeLayouts.Record013>(model); }
	~PlanesFilterPopupHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class GraphicsOverlayManagerHandle
{
	public unsafe GraphicsOverlayManagerHandle(global::IGraphicsOverlayManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record028>(model); }
	~GraphicsOverlayManagerHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class GraphicsObserverHandle
{
	public unsafe GraphicsObserverHandle(global::IGraphicsOverlayManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record103>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~GraphicsObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModel
{
	public unsafe NativeModel(global::IGviewOverlayPanel* model) { pPtr = Module1.NewModel<NativeLayouts.Record030>(model); }
	~NativeModel() { Dispose(false); }
	private void OnDispose() { OnFinalize(); }
	private unsafe void OnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeGviewOverlayPanelObserver
{
	public unsafe NativeGviewOverlayPanelObserver(global::IGviewOverlayPanel* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record105>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeGviewOverlayPanelObserver() { Dispose(false); }
	private void OnDispose() { OnFinalize(); }
	private unsafe void OnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionObserverHandle
{
	public unsafe SortDirectionObserverHandle(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record099>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortDirectionObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class QuickMaskPanelObserverHandle
{
	public unsafe QuickMaskPanelObserverHandle(global::IGraphicsOverlayQuickMaskPanel* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record104>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~QuickMaskPanelObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class AutoCursorPositionCollectionObserver
{
	public unsafe AutoCursorPositionCollectionObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.Record072>(collection, sink); }
	~AutoCursorPositionCollectionObserver() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeEditableExtractModeHandle
{
	public unsafe NativeEditableExtractModeHandle(global::IZipToGoWizardManager.IEditableFileExtractMode* model) { pPtr = Module1.NewModel<NativeLayouts.Record069>(model); }
	~NativeEditableExtractModeHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeExtractModeObserverHandle
{
	public unsafe NativeExtractModeObserverHandle(global::IZipToGoWizardManager.IEditableFileExtractMode* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record126>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeExtractModeObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFileMigratorHandle
{
	public unsafe NativeFileMigratorHandle(global::IFileMigrator* model) { pPtr = Module1.NewModel<NativeLayouts.Record027>(model); }
	~NativeFileMigratorHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFolderInfoHandle
{
	public unsafe NativeFolderInfoHandle(global::IZipToGoFolderInfo* model) { pPtr = Module1.NewModel<NativeLayouts.Record067>(model); }
	~NativeFolderInfoHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFolderObserverHandle
{
	public unsafe NativeFolderObserverHandle(global::IZipToGoFolderInfo* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record124>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeFolderObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeCollectionObserver
{
	public unsafe NativeCollectionObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.Record079>(collection, sink); }
	~NativeCollectionObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineGroupHandle
{
	public unsafe NativeMachineGroupHandle(global::IToolpathDefaultsMachineGroup* model) { pPtr = Module1.NewModel<NativeLayouts.Record060>(model); }
	~NativeMachineGroupHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineGroupObserver
{
	public unsafe NativeMachineGroupObserver(global::IToolpathDefaultsMachineGroup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record117>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeMachineGroupObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeToolpathGroupWrapper
{
	~NativeToolpathGroupWrapper() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeToolpathGroupObserver
{
	public unsafe NativeToolpathGroupObserver(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.Record080>(collection, sink); }
	~NativeToolpathGroupObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineManagerHandle
{
	public unsafe NativeMachineManagerHandle(global::IToolpathDefaultsManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record062>(model); }
	~NativeMachineManagerHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerModelObserver
{
	public unsafe NativeManagerModelObserver(global::IToolpathDefaultsManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record119>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeManagerModelObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeEditableOriginHandle
{
	public unsafe NativeEditableOriginHandle(global::IToolpathDefaultsManager.IEditableDefaultsOrigin* model) { pPtr = Module1.NewModel<NativeLayouts.Record061>(model); }
	~NativeEditableOriginHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeOriginObserver
{
	public unsafe NativeOriginObserver(global::IToolpathDefaultsManager.IEditableDefaultsOrigin* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record118>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeOriginObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeValuesObserver
{
	internal unsafe NativeValuesObserver(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.Record086>(value, name, added, removed); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativePlanesManagerHandle
{
	public unsafe NativePlanesManagerHandle(Cnc.PlanesManager.Observable.IPlanesManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record016>(model); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativePlanesManagerObserver
{
	public unsafe NativePlanesManagerObserver(Cnc.PlanesManager.Observable.IPlanesManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record098>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ModelObserverHandle
{
	public unsafe ModelObserverHandle(global::IMigratableFileTypeOption* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record106>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~ModelObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigratableVersionHandle
{
	public unsafe MigratableVersionHandle(global::IMigratableVersionOption* model) { pPtr = Module1.NewModel<NativeLayouts.Record032>(model); }
	~MigratableVersionHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigratableVersionObserverHandle
{
	public unsafe MigratableVersionObserverHandle(global::IMigratableVersionOption* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record107>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~MigratableVersionObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SplashScreenManagerHandle
{
	public unsafe SplashScreenManagerHandle(global::ISplashScreenManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record059>(model); }
	~SplashScreenManagerHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SplashScreenManagerObserverHandle
{
	public unsafe SplashScreenManagerObserverHandle(global::ISplashScreenManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record116>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SplashScreenManagerObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FunctionTableCommandHandle
{
	public unsafe FunctionTableCommandHandle(global::Cnc.IFunctionTableCommand* model) { pPtr = Module1.NewModel<NativeLayouts.NativeFunctionTableCommand>(model); }
	~FunctionTableCommandHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FunctionTableCommandObserverHandle
{
	public unsafe FunctionTableCommandObserverHandle(global::Cnc.IFunctionTableCommand* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record090>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~FunctionTableCommandObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigrationFolderInfoHandle
{
	public unsafe MigrationFolderInfoHandle(global::IMigrationFolderInfo* model) { pPtr = Module1.NewModel<NativeLayouts.Record033>(model); }
	~MigrationFolderInfoHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigrationFolderObserverHandle
{
	public unsafe MigrationFolderObserverHandle(global::IMigrationFolderInfo* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record108>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~MigrationFolderObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class CollectionObserverHandle
{
	public unsafe CollectionObserverHandle(void* collection, ManagedUI.Interop.ModelObserverSink sink) { pPtr = Module1.NewObserver<NativeLayouts.Record071>(collection, sink); }
	~CollectionObserverHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerModel
{
	public unsafe NativeManagerModel(global::IMyDorririaManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record038>(model); }
	~NativeManagerModel() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerObserver
{
	public unsafe NativeManagerObserver(global::IMyDorririaManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record109>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeManagerObserver() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModelObserver
{
	public unsafe NativeModelObserver(global::IFileMigrator* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record102>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeModelObserver() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeObserverHandle
{
	~NativeObserverHandle() { Dispose(false); }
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
	public unsafe NativeUserModel(global::IMyDorririaUser* model) { pPtr = Module1.NewModel<NativeLayouts.Record039>(model); }
	~NativeUserModel() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeUserObserver
{
	public unsafe NativeUserObserver(global::IMyDorririaUser* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record110>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeUserObserver() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeValueObserver
{
	~NativeValueObserver() { Dispose(false); }
	private void ReleaseOnDispose() { ReleaseOnFinalize(); }
	private unsafe void ReleaseOnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeWizardManagerHandle
{
	public unsafe NativeWizardManagerHandle(global::IZipToGoWizardManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record070>(model); }
	~NativeWizardManagerHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeWizardObserverHandle
{
	public unsafe NativeWizardObserverHandle(global::IZipToGoWizardManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record127>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeWizardObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ObserverHandle
{
	public unsafe ObserverHandle(global::IRecentFunctionsManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record114>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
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
	public unsafe OperationReferenceHandle(global::IToolpathDefaultsOperationReference* model) { pPtr = Module1.NewModel<NativeLayouts.Record063>(model); }
	~OperationReferenceHandle() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class OperationReferenceObserver
{
	public unsafe OperationReferenceObserver(global::IToolpathDefaultsOperationReference* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record120>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~OperationReferenceObserver() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlaneRotateManagerHandle
{
	public unsafe PlaneRotateManagerHandle(global::Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record015>(model); }
	~PlaneRotateManagerHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlaneRotateObserverHandle
{
	public unsafe PlaneRotateObserverHandle(global::Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record097>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~PlaneRotateObserverHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesSortPopupHandle
{
	public unsafe PlanesSortPopupHandle(global::Cnc.PlanesManager.Observable.ISortPopup* model) { pPtr = Module1.NewModel<NativeLayouts.Record018>(model); }
	~PlanesSortPopupHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortPopupObserverHandle
{
	public unsafe SortPopupObserverHandle(global::Cnc.PlanesManager.Observable.ISortPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record100>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortPopupObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterPopupObserverHandle
{
	public unsafe FilterPopupObserverHandle(global::Cnc.PlanesManager.Observable.IFilterPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record095>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~FilterPopupObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesPanelHandle
{
	public unsafe PlanesPanelHandle(global::Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel* model) { pPtr = Module1.NewModel<NativeLayouts.NativePlanesPanel>(model); }
	~PlanesPanelHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesObserverHandle
{
	public unsafe PlanesObserverHandle(global::Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record089>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~PlanesObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class QuickMaskPanelHandle
{
	public unsafe QuickMaskPanelHandle(global::IGraphicsOverlayQuickMaskPanel* model) { pPtr = Module1.NewModel<NativeLayouts.Record029>(model); }
	~QuickMaskPanelHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class RecentFunctionsHandle
{
	public unsafe RecentFunctionsHandle(global::IRecentFunctionsManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record052>(model); }
	~RecentFunctionsHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesSortDirectionHandle
{
	public unsafe PlanesSortDirectionHandle(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* model) { pPtr = Module1.NewModel<NativeLayouts.Record017>(model); }
	~PlanesSortDirectionHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ToolpathGroupHandle
{
	public unsafe ToolpathGroupHandle(global::IToolpathDefaultsToolpathGroup* model) { pPtr = Module1.NewModel<NativeLayouts.Record064>(model); }
	~ToolpathGroupHandle() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ToolpathGroupObserver
{
	public unsafe ToolpathGroupObserver(global::IToolpathDefaultsToolpathGroup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record121>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~ToolpathGroupObserver() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ValueObserverHandle
{
	internal unsafe ValueObserverHandle(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.Record087>(value, name, added, removed); }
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
	public unsafe ZipToGoFileCursor(global::IZipToGoFileInfo* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record122>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~ZipToGoFileCursor() { Dispose(false); }
	private void ReleasePointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ZipToGoFileHandle
{
	public unsafe ZipToGoFileHandle(global::IZipToGoFileInfo* model) { pPtr = Module1.NewModel<NativeLayouts.Record065>(model); }
	~ZipToGoFileHandle() { Dispose(false); }
	private void ReleasePointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterPopupHandle
{
	public unsafe FilterPopupHandle(global::Cnc.LevelsManager.Observable.IFilterPopup* model) { pPtr = Module1.NewModel<NativeLayouts.Record002>(model); }
	~FilterPopupHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterModelObserver
{
	public unsafe FilterModelObserver(global::Cnc.LevelsManager.Observable.IFilterPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record091>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~FilterModelObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortPopupHandle
{
	public unsafe SortPopupHandle(global::Cnc.LevelsManager.Observable.ISortPopup* model) { pPtr = Module1.NewModel<NativeLayouts.Record005>(model); }
	~SortPopupHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortModelObserver
{
	public unsafe SortModelObserver(global::Cnc.LevelsManager.Observable.ISortPopup* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record094>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortModelObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionHandle
{
	public unsafe SortDirectionHandle(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* model) { pPtr = Module1.NewModel<NativeLayouts.Record004>(model); }
	~SortDirectionHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionObserver
{
	public unsafe SortDirectionObserver(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record093>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~SortDirectionObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeLevelsManagerHandle
{
	public unsafe NativeLevelsManagerHandle(global::Cnc.LevelsManager.Observable.ILevelsManager* model) { pPtr = Module1.NewModel<NativeLayouts.Record003>(model); }
	~NativeLevelsManagerHandle() { Dispose(false); }
	private void ReleaseHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeStateObserver
{
	public unsafe NativeStateObserver(global::Cnc.LevelsManager.Observable.ILevelsManager* model, Action<string> propertyChanged) { pPtr = Module1.NewObserver<NativeLayouts.Record092>(model, new ManagedUI.Interop.ModelObserverSink(propertyChanged)); }
	~NativeStateObserver() { Dispose(false); }
	private void ReleaseObserver() { FinalizeObserver(); }
	private unsafe void FinalizeObserver() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class CollectionValuesObserver
{
	internal unsafe CollectionValuesObserver(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.Record084>(value, name, added, removed); }
	~CollectionValuesObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

namespace ManagedUI.Interop
{
	public sealed partial class NativeValueObserver
	{
		internal unsafe NativeValueObserver(void* value, string name, Module1.ValueItem added, Module1.ValueItem removed) { pPtr = Module1.NewValuesObserver<NativeLayouts.Record085>(value, name, added, removed); }
		~NativeValueObserver() { Dispose(false); }
		private void ReleaseObserver() { FinalizeObserver(); }
		private unsafe void FinalizeObserver() { reset(); Module1.FreeRecord(ref pPtr); }
	}
}
