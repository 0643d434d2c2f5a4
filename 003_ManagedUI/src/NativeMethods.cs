/// <summary>
/// The resets of the handles' records (and the observers' detach before a reset), over the
/// Module1 helpers that release what a record holds.
/// </summary>
internal static class NativeMethods
{
    /// <summary>
    /// Each method here passes its record pointer on unchanged. A model record goes to
    /// Module1.ResetModel and an observer record goes to Module1.ResetObserver, so the method's
    /// name and parameter type decide which helper runs. None of these methods checks its pointer
    /// for null or for a record already freed; the pointer reaches Module1 as given.
    /// </summary>
    internal static unsafe void ResetEditableExtractMode(NativeLayouts.NativeEditableExtractModeRecord* self) {Module1.ResetModel(self);}
    /// <summary>
    /// This is the observer reset for the record on the line above. The two records are separate,
    /// and this method passes on only the observer's pointer.
    /// </summary>
    internal static unsafe void ResetExtractModeObserver(NativeLayouts.NativeExtractModeObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFilterPopup(NativeLayouts.PlanesFilterPopupRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetFilterPopupObserver(NativeLayouts.PlanesFilterPopupObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFolderInfo(NativeLayouts.NativeFolderInfoRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetFolderObserver(NativeLayouts.NativeFolderObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFunctionTableCommand(NativeLayouts.NativeFunctionTableCommand* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetFunctionTableCommandObserver(NativeLayouts.FunctionTableCommandObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetGraphicsObserver(NativeLayouts.GraphicsObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetGraphicsOverlayManager(NativeLayouts.GraphicsOverlayManagerRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetLevelsManager(NativeLayouts.NativeLevelsManagerRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetMigratableVersion(NativeLayouts.MigratableVersionRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetMigratableVersionObserver(NativeLayouts.MigratableVersionObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetMigrationFolderInfo(NativeLayouts.MigrationFolderInfoRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetMigrationFolderObserver(NativeLayouts.MigrationFolderObserverRecord* self) {Module1.ResetObserver(self);}
    /// <summary>
    /// ResetModelObserver is overloaded on two unrelated observer records. C# picks the overload
    /// from the argument's static pointer type, so a pointer of any other type, void* included,
    /// binds to neither without a cast.
    /// </summary>
    internal static unsafe void ResetModelObserver(NativeLayouts.QuickMaskPanelObserverRecord* self) {Module1.ResetObserver(self);}
    /// <summary>
    /// This overload takes the migratable file-type option's observer record and runs the same
    /// helper, ResetObserver, as the overload above.
    /// </summary>
    internal static unsafe void ResetModelObserver(NativeLayouts.MigratableFileTypeOptionObserverRecord* self) {Module1.ResetObserver(self);}
    /// <summary>
    /// ResetPanelHandle and ResetModelObserver(QuickMaskPanelObserverRecord*) above are the model
    /// and observer halves for the quick-mask panel records.
    /// </summary>
    internal static unsafe void ResetPanelHandle(NativeLayouts.QuickMaskPanelRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetPlanesManagerHandle(NativeLayouts.NativePlanesManagerRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetPlanesManagerObserver(NativeLayouts.NativePlanesManagerObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetPlanesObserver(NativeLayouts.PlanesObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetPlanesPanel(NativeLayouts.NativePlanesPanel* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirection(NativeLayouts.PlanesSortDirectionRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirectionObserver(NativeLayouts.PlanesSortDirectionObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSortPopup(NativeLayouts.PlanesSortPopupRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortPopupObserver(NativeLayouts.PlanesSortPopupObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSplashScreenManager(NativeLayouts.SplashScreenManagerRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSplashScreenManagerObserver(NativeLayouts.SplashScreenManagerObserverRecord* self) {Module1.ResetObserver(self);}
    /// <summary>
    /// NativeStateObserverRecord has no model reset in this class; only its observer side is reset
    /// here.
    /// </summary>
    internal static unsafe void ResetStateObserver(NativeLayouts.NativeStateObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetValueObserver(NativeLayouts.SortDirectionValuesObserverRecord* self) {Module1.ResetObserver(self);}
    /// <summary>
    /// ResetValuesObserver is overloaded like ResetModelObserver, on the collection values and
    /// native values observer records, and the overload is picked by pointer type at compile time.
    /// ResetValueObserver, singular, on the line above takes a third record type, the
    /// sort-direction values record.
    /// </summary>
    internal static unsafe void ResetValuesObserver(NativeLayouts.CollectionValuesObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetValuesObserver(NativeLayouts.NativeValuesObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetWizardManager(NativeLayouts.NativeWizardManagerRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetWizardObserver(NativeLayouts.NativeWizardObserverRecord* self) {Module1.ResetObserver(self);}
    /// <summary>
    /// These three take blocks that are not NativeLayouts records and send them to
    /// Module1.DetachObserver rather than ResetObserver. One is named Detach and two are named
    /// Release, though all three call the same helper.
    /// </summary>
    internal static unsafe void DetachValueObserver(ValueCollectionObserver* block) {Module1.DetachObserver(block);}
    internal static unsafe void ReleaseObservedTarget(ManagedUI.Interop.ObservedTarget* block) {Module1.DetachObserver(block);}
    internal static unsafe void ReleaseValuesObserver(ManagedUI.Interop.ValuesObserverNative* block) {Module1.DetachObserver(block);}
}

/// <summary>
/// A second set of forwarding resets covers another group of record types. Some names repeat those
/// in NativeMethods (ResetFilterPopup, ResetSortDirection, ResetSortDirectionObserver,
/// ResetSortPopup) but take other record types, so a caller must name the class:
/// NativeModule.ResetSortPopup takes SortPopupRecord*, while NativeMethods.ResetSortPopup takes
/// PlanesSortPopupRecord*.
/// </summary>
internal static class NativeModule
{
    internal static unsafe void ResetFilterModelObserver(NativeLayouts.FilterModelObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetFilterPopup(NativeLayouts.FilterPopupRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetManagerModel(NativeLayouts.NativeManagerModelRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetManagerObserver(NativeLayouts.NativeManagerObserverRecord* self) {Module1.ResetObserver(self);}
    /// <summary>
    /// Despite Pointer in their names, these two reset the gview overlay panel's observer and model
    /// records the same way as the rest of this class.
    /// </summary>
    internal static unsafe void ResetModelObserverPointer(NativeLayouts.NativeGviewOverlayPanelObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetOverlayPanelPointer(NativeLayouts.NativeGviewOverlayPanelRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirection(NativeLayouts.SortDirectionRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetSortDirectionObserver(NativeLayouts.SortDirectionObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSortModelObserver(NativeLayouts.SortModelObserverRecord* self) {Module1.ResetObserver(self);}
    internal static unsafe void ResetSortPopup(NativeLayouts.SortPopupRecord* self) {Module1.ResetModel(self);}
    /// <summary>
    /// The user model and its observer follow the pattern of this class: ResetModel for the first,
    /// ResetObserver for the second.
    /// </summary>
    internal static unsafe void ResetUserModel(NativeLayouts.NativeUserModelRecord* self) {Module1.ResetModel(self);}
    internal static unsafe void ResetUserObserver(NativeLayouts.NativeUserObserverRecord* self) {Module1.ResetObserver(self);}
}
