/*
 * Gives each native-backed view model base its constructor over one native model interface and the
 * release step its Dispose runs. Every constructor here wraps the interface pointer in a handle
 * type of its own and then builds an observer over the same pointer, handing it this object's
 * RaisePropertyChanged. Every release method runs the same three steps in the same order:
 * Module1.RunDestroyers on m_PropertyDestroyer, reset on the handle, then m_IsDisposed set to
 * true. The classes differ only in the interface, the handle and observer types, and the release
 * method's name, so a change to the shared pattern has to be made in each of them.
 */
using System;

namespace ManagedUI.Interop
{
	// The bases' life: each is made over its model's interface pointer, keeps the model (a reference
	// held by m_spNativeModel) and observes it, each of the model's notices raised as PropertyChanged
	// under the model's property name (a derived view model overrides RaisePropertyChanged to react).
	// Dispose first runs the release member below: the registered property destroyers run once, each
	// clearing its field, announcing it and disposing the old value while the model is still held;
	// then the model is let go. The observer and the model's handle are disposed after it.
	public partial class NativeViewModelBase
	{
		/// <summary>
		/// The handle is made before the observer, so m_spNativeModel already holds the model when
		/// the observer is attached to the same pointer. RaisePropertyChanged is passed as a method
		/// group bound to this object, so a derived view model's override is what each notice
		/// calls, not only the base version.
		/// </summary>
		public unsafe NativeViewModelBase(global::IToolpathDefaultsManager.IEditableDefaultsOrigin* pNativeModel) { m_spNativeModel = new global::NativeEditableOriginHandle(pNativeModel); m_spModelObserver = new global::NativeOriginObserver(pNativeModel, RaisePropertyChanged); }
		/// <summary>
		/// RunDestroyers takes m_PropertyDestroyer by reference: it works on the field itself, and
		/// whatever it leaves there is what any later call sees. reset is called on the handle
		/// instead of clearing the field, so m_spNativeModel stays assigned afterwards.
		/// m_IsDisposed is set last; if a destroyer throws, the handle is not reset and the flag
		/// stays false.
		/// </summary>
		private void DisposeManaged() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativePlanesManagerViewModelBase
	{
		/// <summary>
		/// Takes the planes manager interface from Cnc.PlanesManager.Observable. Its handle and
		/// observer types are specific to that interface, so a base over another manager cannot
		/// reuse them.
		/// </summary>
		public unsafe NativePlanesManagerViewModelBase(global::Cnc.PlanesManager.Observable.IPlanesManager* pNativeModel) { m_spNativeModel = new global::NativePlanesManagerHandle(pNativeModel); m_spModelObserver = new global::NativePlanesManagerObserver(pNativeModel, RaisePropertyChanged); }
		/// <summary>
		/// The same three steps as NativeViewModelBase's release, under the name DestroyModel. The
		/// name is the only difference, so this class's Dispose has to call DestroyModel for the
		/// destroyers to run and the model to be let go.
		/// </summary>
		private void DestroyModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class FilterPopupViewModelBase
	{
		/// <summary>
		/// The IFilterPopup here is the levels manager's. NativeFilterModelViewModel further down
		/// takes the planes manager's IFilterPopup, with different handle and observer types, so
		/// the two classes do not accept each other's pointer.
		/// </summary>
		public unsafe FilterPopupViewModelBase(global::Cnc.LevelsManager.Observable.IFilterPopup* pNativeModel) { m_spNativeModel = new global::FilterPopupHandle(pNativeModel); m_spModelObserver = new global::FilterModelObserver(pNativeModel, RaisePropertyChanged); }
		private void DestroyAllProperties() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class FunctionTableCommandViewModelBase
	{
		public unsafe FunctionTableCommandViewModelBase(global::Cnc.IFunctionTableCommand* pNativeModel) { m_spNativeModel = new global::FunctionTableCommandHandle(pNativeModel); m_spModelObserver = new global::FunctionTableCommandObserverHandle(pNativeModel, RaisePropertyChanged); }
		/// <summary>
		/// Destroyers run before the reset because they dispose and announce old values that may
		/// still read the model. Swapping the first two calls would let those values go after the
		/// model is released.
		/// </summary>
		private void ExplicitlyDisposeManagedResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class GraphicsOverlayViewModelBase
	{
		/// <summary>
		/// Observes the graphics overlay manager itself. The overlay panels
		/// (PlanesPanelViewModelBase, NativeBoundViewModel, OverlayViewModelBase) each take their
		/// own panel interface and hold their own reference.
		/// </summary>
		public unsafe GraphicsOverlayViewModelBase(global::IGraphicsOverlayManager* pNativeModel) { m_spNativeModel = new global::GraphicsOverlayManagerHandle(pNativeModel); m_spModelObserver = new global::GraphicsObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void ReleaseResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeModelViewModelBase
	{
		public unsafe NativeModelViewModelBase(global::IProductFeedbackBrowserManager* pNativeModel) { m_spNativeModel = new global::NativeModelHandle(pNativeModel); m_spModelObserver = new global::NativeBrowserManagerObserver(pNativeModel, RaisePropertyChanged); }
		private void DestroyManaged() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class PlaneRotateViewModelBase
	{
		public unsafe PlaneRotateViewModelBase(global::Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* pNativeModel) { m_spNativeModel = new global::PlaneRotateManagerHandle(pNativeModel); m_spModelObserver = new global::PlaneRotateObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void DestroyManaged() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class PlanesPanelViewModelBase
	{
		public unsafe PlanesPanelViewModelBase(global::Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel* pNativeModel) { m_spNativeModel = new global::PlanesPanelHandle(pNativeModel); m_spModelObserver = new global::PlanesObserverHandle(pNativeModel, RaisePropertyChanged); }
		/// <summary>
		/// Disposing a PlanesPanelViewModelBase with two registered destroyers goes like this: both
		/// run, each clearing, announcing and disposing its property, while the panel is still
		/// held. Then the handle is reset, and only then does m_IsDisposed become true. A
		/// PropertyChanged listener that reads the panel while the destroyers run still finds it
		/// there.
		/// </summary>
		private void ReleaseResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class RecentFunctionsViewModelBase
	{
		public unsafe RecentFunctionsViewModelBase(global::IRecentFunctionsManager* pNativeModel) { m_spNativeModel = new global::RecentFunctionsHandle(pNativeModel); m_spModelObserver = new global::ObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void DestroyManaged() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeModelViewModel
	{
		/// <summary>
		/// IEditableSortDirection is nested in the levels manager's ISortPopup.
		/// NativeSortDirectionViewModelBase takes the planes manager's interface of the same name,
		/// and the two are different types.
		/// </summary>
		public unsafe NativeModelViewModel(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) { m_spNativeModel = new global::SortDirectionHandle(pNativeModel); m_spModelObserver = new global::SortDirectionObserver(pNativeModel, RaisePropertyChanged); }
		private void ReleaseNativeModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeLevelsManagerViewModel
	{
		public unsafe NativeLevelsManagerViewModel(global::Cnc.LevelsManager.Observable.ILevelsManager* pNativeModel) { m_spNativeModel = new global::NativeLevelsManagerHandle(pNativeModel); m_spModelObserver = new global::NativeStateObserver(pNativeModel, RaisePropertyChanged); }
		/// <summary>
		/// Same order as the other release methods. The m_IsDisposed flag is the only thing that
		/// tells the rest of the class the model has been let go, since m_spNativeModel itself is
		/// never set to null.
		/// </summary>
		private void ReleaseNativeModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeFilterModelViewModel
	{
		public unsafe NativeFilterModelViewModel(global::Cnc.PlanesManager.Observable.IFilterPopup* pNativeModel) { m_spNativeModel = new global::PlanesFilterPopupHandle(pNativeModel); m_spModelObserver = new global::FilterPopupObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void ReleaseModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeSortModelViewModel
	{
		/// <summary>
		/// The planes manager's sort popup. SortPopupViewModelBase takes the levels manager's
		/// ISortPopup with its own handle and observer types.
		/// </summary>
		public unsafe NativeSortModelViewModel(global::Cnc.PlanesManager.Observable.ISortPopup* pNativeModel) { m_spNativeModel = new global::PlanesSortPopupHandle(pNativeModel); m_spModelObserver = new global::SortPopupObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void ReleaseModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class ManagerViewModelBase
	{
		public unsafe ManagerViewModelBase(global::IMyDorririaManager* pNativeModel) { m_spNativeModel = new global::NativeManagerModel(pNativeModel); m_spModelObserver = new global::NativeManagerObserver(pNativeModel, RaisePropertyChanged); }
		private void ReleaseResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class MigratableFileTypeViewModelBase
	{
		/// <summary>
		/// One option of the File Migrator's file types. Each option base holds its own reference
		/// on its model, so disposing the collection that wrapped it must dispose each option for
		/// that reference to be released.
		/// </summary>
		public unsafe MigratableFileTypeViewModelBase(global::IMigratableFileTypeOption* pNativeModel) { m_spNativeModel = new global::NativeMigratableFileTypeOption(pNativeModel); m_spModelObserver = new global::ModelObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void ExplicitlyDisposeManagedResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class MigratableVersionViewModelBase
	{
		public unsafe MigratableVersionViewModelBase(global::IMigratableVersionOption* pNativeModel) { m_spNativeModel = new global::MigratableVersionHandle(pNativeModel); m_spModelObserver = new global::MigratableVersionObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void ExplicitlyDisposeManagedResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeBackedViewModelBase
	{
		/// <summary>
		/// Takes a machine group of the toolpath defaults. NativeManagerViewModelBase and
		/// NativeOperationReferenceBase take that manager and an operation reference, each with a
		/// separate handle.
		/// </summary>
		public unsafe NativeBackedViewModelBase(global::IToolpathDefaultsMachineGroup* pNativeModel) { m_spNativeModel = new global::NativeMachineGroupHandle(pNativeModel); m_spModelObserver = new global::NativeMachineGroupObserver(pNativeModel, RaisePropertyChanged); }
		private void DestroyProperties() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeBoundViewModel
	{
		public unsafe NativeBoundViewModel(global::IGviewOverlayPanel* pNativeModel) { m_spNativeModel = new global::NativeModel(pNativeModel); m_spModelObserver = new global::NativeGviewOverlayPanelObserver(pNativeModel, RaisePropertyChanged); }
		private void DisposeManagedState() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeManagerViewModelBase
	{
		public unsafe NativeManagerViewModelBase(global::IToolpathDefaultsManager* pNativeModel) { m_spNativeModel = new global::NativeMachineManagerHandle(pNativeModel); m_spModelObserver = new global::NativeManagerModelObserver(pNativeModel, RaisePropertyChanged); }
		private void DestroyProperties() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeMigrationFolderInfoBase
	{
		public unsafe NativeMigrationFolderInfoBase(global::IMigrationFolderInfo* pNativeModel) { m_spNativeModel = new global::MigrationFolderInfoHandle(pNativeModel); m_spModelObserver = new global::MigrationFolderObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void DisposeNative() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeOperationReferenceBase
	{
		public unsafe NativeOperationReferenceBase(global::IToolpathDefaultsOperationReference* pNativeModel) { m_spNativeModel = new global::OperationReferenceHandle(pNativeModel); m_spModelObserver = new global::OperationReferenceObserver(pNativeModel, RaisePropertyChanged); }
		private void DisposeNative() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeSortDirectionViewModelBase
	{
		/// <summary>
		/// The planes manager's IEditableSortDirection, so the handle and observer types here
		/// differ from NativeModelViewModel's.
		/// </summary>
		public unsafe NativeSortDirectionViewModelBase(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) { m_spNativeModel = new global::PlanesSortDirectionHandle(pNativeModel); m_spModelObserver = new global::SortDirectionObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void DestroyModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeToolpathGroupBase
	{
		public unsafe NativeToolpathGroupBase(global::IToolpathDefaultsToolpathGroup* pNativeModel) { m_spNativeModel = new global::ToolpathGroupHandle(pNativeModel); m_spModelObserver = new global::ToolpathGroupObserver(pNativeModel, RaisePropertyChanged); }
		private void DisposeNative() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeViewModel
	{
		/// <summary>
		/// Takes the Zip To Go wizard's editable extract mode, an interface nested in
		/// IZipToGoWizardManager, and observes it with its own observer type.
		/// </summary>
		public unsafe NativeViewModel(global::IZipToGoWizardManager.IEditableFileExtractMode* pNativeModel) { m_spNativeModel = new global::NativeEditableExtractModeHandle(pNativeModel); m_spModelObserver = new global::NativeExtractModeObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void DestroyManagedResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class OverlayViewModelBase
	{
		public unsafe OverlayViewModelBase(global::IGraphicsOverlayQuickMaskPanel* pNativeModel) { m_spNativeModel = new global::QuickMaskPanelHandle(pNativeModel); m_spModelObserver = new global::QuickMaskPanelObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void DestroyNativeModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class SortPopupViewModelBase
	{
		/// <summary>
		/// The levels manager's sort popup, paired with FilterPopupViewModelBase's levels filter
		/// popup. Both name their release DestroyAllProperties.
		/// </summary>
		public unsafe SortPopupViewModelBase(global::Cnc.LevelsManager.Observable.ISortPopup* pNativeModel) { m_spNativeModel = new global::SortPopupHandle(pNativeModel); m_spModelObserver = new global::SortModelObserver(pNativeModel, RaisePropertyChanged); }
		private void DestroyAllProperties() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class SplashScreenViewModelBase
	{
		public unsafe SplashScreenViewModelBase(global::ISplashScreenManager* pNativeModel) { m_spNativeModel = new global::SplashScreenManagerHandle(pNativeModel); m_spModelObserver = new global::SplashScreenManagerObserverHandle(pNativeModel, RaisePropertyChanged); }
		private void ExplicitlyDisposeManagedResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class UserViewModelBase
	{
		public unsafe UserViewModelBase(global::IMyDorririaUser* pNativeModel) { m_spNativeModel = new global::NativeUserModel(pNativeModel); m_spModelObserver = new global::NativeUserObserver(pNativeModel, RaisePropertyChanged); }
		private void ReleaseResources() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class NativeAutoCursorPositionViewModelBase
	{
		/// <summary>
		/// Observes the editable auto cursor position. The observer passes on each change by the
		/// model's property name, so a derived override must compare against those names to react.
		/// </summary>
		public unsafe NativeAutoCursorPositionViewModelBase(global::IEditableAutoCursorPosition* pNativeModel) { m_spNativeModel = new global::CursorNativeModel(pNativeModel); m_spModelObserver = new global::CursorModelObserver(pNativeModel, RaisePropertyChanged); }
		private void DestroyNativeModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class ZipToGoFileInfoModelBase
	{
		/// <summary>
		/// Runs the same steps as the other bases. It does not read m_IsDisposed, so keeping it
		/// from being run twice is up to its caller.
		/// </summary>
		private void DestroyModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}

	public partial class ZipToGoFolderInfoModelBase
	{
		/// <summary>
		/// Same as the file info base's DestroyModel. Any new property destroyer registered by a
		/// derived folder view model runs here, before the model is reset.
		/// </summary>
		private void DestroyModel() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }
	}
}
