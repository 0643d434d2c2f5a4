using System;

/// <summary>
/// The handles' own life cycle (C++/CLI: ~T() runs !T()): Dispose(true) goes through the finalizing
/// member, which resets the record (the model's reference or the native observer is released) and
/// frees it once; the field is cleared, so a second Dispose or a later finalizer finds nothing to free.
/// A handle is made over its model's interface pointer, an observer over the model and the callback
/// that takes the model's notices (see NativePlanesManagerHandle, NativePlanesManagerObserver).
/// </summary>
public sealed partial class CollectionObserverHandle2
{
	~CollectionObserverHandle2() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FileTypeOptionObserverHandle
{
	~FileTypeOptionObserverHandle() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterPopupHandle2
{
	~FilterPopupHandle2() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class GraphicsOverlayManagerHandle
{
	~GraphicsOverlayManagerHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class GraphicsObserverHandle
{
	~GraphicsObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModel
{
	~NativeModel() { Dispose(false); }
	private void OnDispose() { OnFinalize(); }
	private unsafe void OnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModelObserver4
{
	~NativeModelObserver4() { Dispose(false); }
	private void OnDispose() { OnFinalize(); }
	private unsafe void OnFinalize() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionObserverHandle
{
	~SortDirectionObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ModelObserverHandle2
{
	~ModelObserverHandle2() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeCollectionObserver2
{
	~NativeCollectionObserver2() { Dispose(false); }
	private void tib() { tia(); }
	private unsafe void tia() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeEditableExtractModeHandle
{
	~NativeEditableExtractModeHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeExtractModeObserverHandle
{
	~NativeExtractModeObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFileMigratorHandle
{
	~NativeFileMigratorHandle() { Dispose(false); }
	private void trd() { trc(); }
	private unsafe void trc() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFolderInfoHandle
{
	~NativeFolderInfoHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeFolderObserverHandle
{
	~NativeFolderObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeCollectionObserver
{
	~NativeCollectionObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineGroupHandle
{
	~NativeMachineGroupHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModelObserver3
{
	~NativeModelObserver3() { Dispose(false); }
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
	~NativeToolpathGroupObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeMachineManagerHandle
{
	~NativeMachineManagerHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerModelObserver
{
	~NativeManagerModelObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeEditableOriginHandle
{
	~NativeEditableOriginHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeOriginObserver
{
	~NativeOriginObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeValuesObserver
{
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
	~ModelObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigratableVersionHandle
{
	~MigratableVersionHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigratableVersionObserverHandle
{
	~MigratableVersionObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SplashScreenManagerHandle
{
	~SplashScreenManagerHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SplashScreenManagerObserverHandle
{
	~SplashScreenManagerObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FunctionTableCommandHandle
{
	~FunctionTableCommandHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FunctionTableCommandObserverHandle
{
	~FunctionTableCommandObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigrationFolderInfoHandle
{
	~MigrationFolderInfoHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class MigrationFolderObserverHandle
{
	~MigrationFolderObserverHandle() { Dispose(false); }
	private void DisposeManaged() { DisposeUnmanaged(); }
	private unsafe void DisposeUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class CollectionObserverHandle
{
	~CollectionObserverHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerModel
{
	~NativeManagerModel() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeManagerObserver
{
	~NativeManagerObserver() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeModelObserver
{
	~NativeModelObserver() { Dispose(false); }
	private void trf() { tre(); }
	private unsafe void tre() { reset(); Module1.FreeRecord(ref pPtr); }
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
	private void thz() { thy(); }
	private unsafe void thy() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeUserModel
{
	~NativeUserModel() { Dispose(false); }
	private void ReleaseManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeUserObserver
{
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
	~NativeWizardManagerHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeWizardObserverHandle
{
	~NativeWizardObserverHandle() { Dispose(false); }
	private void DestroyHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ObserverHandle
{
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
	~OperationReferenceHandle() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class OperationReferenceObserver
{
	~OperationReferenceObserver() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlaneRotateManagerHandle
{
	~PlaneRotateManagerHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlaneRotateObserverHandle
{
	~PlaneRotateObserverHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortPopupHandle2
{
	~SortPopupHandle2() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortPopupObserverHandle
{
	~SortPopupObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterPopupObserverHandle
{
	~FilterPopupObserverHandle() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesPanelHandle
{
	~PlanesPanelHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class PlanesObserverHandle
{
	~PlanesObserverHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class QuickMaskPanelHandle
{
	~QuickMaskPanelHandle() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class RecentFunctionsHandle
{
	~RecentFunctionsHandle() { Dispose(false); }
	private void DestroyManaged() { DestroyUnmanaged(); }
	private unsafe void DestroyUnmanaged() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionHandle2
{
	~SortDirectionHandle2() { Dispose(false); }
	private void ReleaseNativePointer() { FinalizeNativePointer(); }
	private unsafe void FinalizeNativePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ToolpathGroupHandle
{
	~ToolpathGroupHandle() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ToolpathGroupObserver
{
	~ToolpathGroupObserver() { Dispose(false); }
	private void DisposeNative() { FinalizeNative(); }
	private unsafe void FinalizeNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ValueObserverHandle
{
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

public sealed partial class WrappingHandle2
{
	~WrappingHandle2() { Dispose(false); }
	private void DisposeManaged() { ReleaseNative(); }
	private unsafe void ReleaseNative() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ZipToGoFileCursor
{
	~ZipToGoFileCursor() { Dispose(false); }
	private void ReleasePointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class ZipToGoFileHandle
{
	~ZipToGoFileHandle() { Dispose(false); }
	private void ReleasePointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterPopupHandle
{
	~FilterPopupHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class FilterModelObserver
{
	~FilterModelObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortPopupHandle
{
	~SortPopupHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortModelObserver
{
	~SortModelObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionHandle
{
	~SortDirectionHandle() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class SortDirectionObserver
{
	~SortDirectionObserver() { Dispose(false); }
	private void __dtorHelper() { __finalizerHelper(); }
	private unsafe void __finalizerHelper() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeLevelsManagerHandle
{
	~NativeLevelsManagerHandle() { Dispose(false); }
	private void ReleaseHandle() { FinalizeHandle(); }
	private unsafe void FinalizeHandle() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class NativeStateObserver
{
	~NativeStateObserver() { Dispose(false); }
	private void ReleaseObserver() { FinalizeObserver(); }
	private unsafe void FinalizeObserver() { reset(); Module1.FreeRecord(ref pPtr); }
}

public sealed partial class CollectionValuesObserver
{
	~CollectionValuesObserver() { Dispose(false); }
	private void DestroyPointer() { FinalizePointer(); }
	private unsafe void FinalizePointer() { reset(); Module1.FreeRecord(ref pPtr); }
}

namespace ManagedUI.Interop
{
	public sealed partial class NativeValueObserver
	{
		~NativeValueObserver() { Dispose(false); }
		private void ReleaseObserver() { FinalizeObserver(); }
		private unsafe void FinalizeObserver() { reset(); Module1.FreeRecord(ref pPtr); }
	}
}
