/// <summary>
/// The resets of the handles' records (and the observers' detach before a reset), over the
/// Module1 helpers that release what a record holds.
/// </summary>
internal static class NativeMethods
{
    internal static unsafe void ResetEditableExtractMode(NativeLayouts.Record069* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetExtractModeObserver(NativeLayouts.Record126* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFilterPopup(NativeLayouts.Record013* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetFilterPopupObserver(NativeLayouts.Record095* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFolderInfo(NativeLayouts.Record067* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetFolderObserver(NativeLayouts.Record124* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFunctionTableCommand(NativeLayouts.NativeFunctionTableCommand* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetFunctionTableCommandObserver(NativeLayouts.Record090* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetGraphicsObserver(NativeLayouts.Record103* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetGraphicsOverlayManager(NativeLayouts.Record028* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetLevelsManager(NativeLayouts.Record003* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetMigratableVersion(NativeLayouts.Record032* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetMigratableVersionObserver(NativeLayouts.Record107* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetMigrationFolderInfo(NativeLayouts.Record033* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetMigrationFolderObserver(NativeLayouts.Record108* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetModelObserver(NativeLayouts.Record104* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetModelObserver(NativeLayouts.Record106* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetPanelHandle(NativeLayouts.Record029* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetPlanesManagerHandle(NativeLayouts.Record016* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetPlanesManagerObserver(NativeLayouts.Record098* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetPlanesObserver(NativeLayouts.Record089* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetPlanesPanel(NativeLayouts.NativePlanesPanel* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirection(NativeLayouts.Record017* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirectionObserver(NativeLayouts.Record099* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSortPopup(NativeLayouts.Record018* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortPopupObserver(NativeLayouts.Record100* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSplashScreenManager(NativeLayouts.Record059* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSplashScreenManagerObserver(NativeLayouts.Record116* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetStateObserver(NativeLayouts.Record092* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetValueObserver(NativeLayouts.Record085* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetValuesObserver(NativeLayouts.Record084* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetValuesObserver(NativeLayouts.Record086* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetWizardManager(NativeLayouts.Record070* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetWizardObserver(NativeLayouts.Record127* self) {Module1.ResetObserver(self);}
    internal static unsafe void DetachValueObserver(ValueCollectionObserver* block) {Module1.DetachObserver(block);}
    internal static unsafe void ReleaseObservedTarget(ManagedUI.Interop.ObservedTarget* block) {Module1.DetachObserver(block);}
    internal static unsafe void ReleaseValuesObserver(ManagedUI.Interop.ValuesObserverNative* block) {Module1.DetachObserver(block);}
}

internal static class NativeModule
{
    internal static unsafe void ResetFilterModelObserver(NativeLayouts.Record091* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFilterPopup(NativeLayouts.Record002* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetManagerModel(NativeLayouts.Record038* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetManagerObserver(NativeLayouts.Record109* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetModelObserverPointer(NativeLayouts.Record105* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetOverlayPanelPointer(NativeLayouts.Record030* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirection(NativeLayouts.Record004* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirectionObserver(NativeLayouts.Record093* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSortModelObserver(NativeLayouts.Record094* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSortPopup(NativeLayouts.Record005* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetUserModel(NativeLayouts.Record039* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetUserObserver(NativeLayouts.Record110* self) {Module1.ResetObserver(self);}
}
