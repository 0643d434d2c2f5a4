using ManagedUI.Interop;
using ManagedUI.Interop.DragDrop;
using MCCoreBase.ViewModels.Planes;
using System;
using System.Windows.Input;

namespace MCCore.ViewModels.PlanesManager
{
    /// <summary>
    /// View-model for the planes manager panel. Every child view-model and command it exposes is
    /// torn down by a matching Destroy...Property method: the field is set to null, PropertyChanged
    /// is raised, and then the old value is disposed. Because the field is cleared first, a
    /// listener reading a property during notification sees null rather than an object about to be
    /// disposed. It also acts as the drag host for the plane tree, with drag start passed through
    /// DragInitializeCommand.
    /// </summary>
    public class PlanesManagerViewModel : global::ManagedUI.Interop.NativePlanesManagerViewModelBase, global::ManagedUI.Interop.DragDrop.IDragHost
    {
        #region Fields

        /// <summary>
        /// The <see cref="IsDisposed"/> property value.
        /// </summary>
        bool m_IsDisposed;

        /// <summary>
        /// The <see cref="ModalContentStack"/> property value.
        /// </summary>
        global::ManagedUI.Interop.ModalContentBaseViewModelStack m_ModalContentStack;

        /// <summary>
        /// The <see cref="RootGroup"/> property value.
        /// </summary>
        global::MCCoreBase.ViewModels.Planes.GroupTreeItemViewModel m_RootGroup;

        /// <summary>
        /// The <see cref="CompositePlaneProperties"/> property value.
        /// </summary>
        global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel m_CompositePlaneProperties;

        /// <summary>
        /// The <see cref="ActiveWcs"/> property value.
        /// </summary>
        global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel m_ActiveWcs;

        /// <summary>
        /// The <see cref="ActiveCplane"/> property value.
        /// </summary>
        global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel m_ActiveCplane;

        /// <summary>
        /// The <see cref="ActiveTplane"/> property value.
        /// </summary>
        global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel m_ActiveTplane;

        /// <summary>
        /// The <see cref="SearchText"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableStringViewModel m_SearchText;

        /// <summary>
        /// The <see cref="Filter"/> property value.
        /// </summary>
        global::MCCore.ViewModels.PlanesManager.FilterPopupViewModel m_Filter;

        /// <summary>
        /// The <see cref="IsSortingActive"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_IsSortingActive;

        /// <summary>
        /// The <see cref="Sort"/> property value.
        /// </summary>
        global::MCCore.ViewModels.PlanesManager.SortPopupViewModel m_Sort;

        /// <summary>
        /// The <see cref="ListOnlyAssociatedPlanes"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ListOnlyAssociatedPlanes;

        /// <summary>
        /// The <see cref="IsPropertiesPanelExpanded"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_IsPropertiesPanelExpanded;

        /// <summary>
        /// The <see cref="DisplayRelativeToWCS"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayRelativeToWCS;

        /// <summary>
        /// The <see cref="DisplayOriginValuesInWorldCoordinates"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayOriginValuesInWorldCoordinates;

        /// <summary>
        /// The <see cref="ContrastRows"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ContrastRows;

        /// <summary>
        /// The <see cref="DisplayLockToggle"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayLockToggle;

        /// <summary>
        /// The <see cref="DisplayGnomonToggle"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayGnomonToggle;

        /// <summary>
        /// The <see cref="DisplaySectionViewToggle"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplaySectionViewToggle;

        /// <summary>
        /// The <see cref="DisplayWorkOffset"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayWorkOffset;

        /// <summary>
        /// The <see cref="DisplayOrigin"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayOrigin;

        /// <summary>
        /// The <see cref="DisplayCoordinate"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayCoordinate;

        /// <summary>
        /// The <see cref="DisplayAssociativeOrigin"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayAssociativeOrigin;

        /// <summary>
        /// The <see cref="DisplayAssociativeOrientation"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayAssociativeOrientation;

        /// <summary>
        /// The <see cref="DisplayColor"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayColor;

        /// <summary>
        /// The <see cref="DisplayComment"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplayComment;

        /// <summary>
        /// The <see cref="CplaneTplaneFollowsWCS"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_CplaneTplaneFollowsWCS;

        /// <summary>
        /// The <see cref="GviewFollowsWCS"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_GviewFollowsWCS;

        /// <summary>
        /// The <see cref="CplaneFollowsGview"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_CplaneFollowsGview;

        /// <summary>
        /// The <see cref="TplaneFollowsCplane"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_TplaneFollowsCplane;

        /// <summary>
        /// The <see cref="CplaneEqualsTopInIsometricGview"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_CplaneEqualsTopInIsometricGview;

        /// <summary>
        /// The <see cref="DisplaySectionView"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplaySectionView;

        /// <summary>
        /// The <see cref="DisplaySectionViewStockModels"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplaySectionViewStockModels;

        /// <summary>
        /// The <see cref="DisplaySectionViewShadedEntities"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplaySectionViewShadedEntities;

        /// <summary>
        /// The <see cref="DisplaySectionViewWireframeEntities"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplaySectionViewWireframeEntities;

        /// <summary>
        /// The <see cref="DisplaySectionViewToolpaths"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplaySectionViewToolpaths;

        /// <summary>
        /// The <see cref="DisplaySectionViewShowCaps"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_DisplaySectionViewShowCaps;

        /// <summary>
        /// The <see cref="ShowGnomons"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomons;

        /// <summary>
        /// The <see cref="ShowGnomonsSelectedPlanes"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomonsSelectedPlanes;

        /// <summary>
        /// The <see cref="ShowGnomonsWCS"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomonsWCS;

        /// <summary>
        /// The <see cref="ShowGnomonsCplane"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomonsCplane;

        /// <summary>
        /// The <see cref="ShowGnomonsTplane"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomonsTplane;

        /// <summary>
        /// The <see cref="ShowGnomonsCplaneAndTplaneInCorners"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomonsCplaneAndTplaneInCorners;

        /// <summary>
        /// The <see cref="ShowGnomonsPlaneNames"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomonsPlaneNames;

        /// <summary>
        /// The <see cref="ShowGnomonsUseOriginColors"/> property value.
        /// </summary>
        global::ManagedUI.Interop.EditableBoolViewModel m_ShowGnomonsUseOriginColors;

        /// <summary>
        /// The <see cref="PlaneBringIntoViewItem"/> property value.
        /// </summary>
        global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel m_PlaneBringIntoViewItem;

        /// <summary>
        /// The <see cref="GotFocusCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_GotFocusCommand;

        /// <summary>
        /// The <see cref="LostFocusCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_LostFocusCommand;

        /// <summary>
        /// The <see cref="HelpCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_HelpCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneFromGeometryCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneFromGeometryCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneFromSolidFaceCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneFromSolidFaceCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneFromGviewCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneFromGviewCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneFromEntityNormalCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneFromEntityNormalCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneDPosZPosCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneDPosZPosCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneDNegZPosCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneDNegZPosCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneDPosZNegCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneDPosZNegCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneDNegZNegCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneDNegZNegCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneXPosZPosCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneXPosZPosCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneXNegZPosCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneXNegZPosCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneXPosZNegCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneXPosZNegCommand;

        /// <summary>
        /// The <see cref="SelectLathePlaneXNegZNegCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SelectLathePlaneXNegZNegCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneRelativeToWCSTopCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneRelativeToWCSTopCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneRelativeToWCSFrontCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneRelativeToWCSFrontCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneRelativeToWCSBackCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneRelativeToWCSBackCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneRelativeToWCSBottomCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneRelativeToWCSBottomCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneRelativeToWCSRightCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneRelativeToWCSRightCommand;

        /// <summary>
        /// The <see cref="CreateNewPlaneRelativeToWCSLeftCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateNewPlaneRelativeToWCSLeftCommand;

        /// <summary>
        /// The <see cref="ImportCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_ImportCommand;

        /// <summary>
        /// The <see cref="CreateQuickCplaneCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreateQuickCplaneCommand;

        /// <summary>
        /// The <see cref="CreatePlaneDynamicCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_CreatePlaneDynamicCommand;

        /// <summary>
        /// The <see cref="AddGroupCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_AddGroupCommand;

        /// <summary>
        /// The <see cref="FindPlaneFromGeometryCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneFromGeometryCommand;

        /// <summary>
        /// The <see cref="FindPlaneFromPlaneAllCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneFromPlaneAllCommand;

        /// <summary>
        /// The <see cref="FindPlaneFromPlaneSelectedCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneFromPlaneSelectedCommand;

        /// <summary>
        /// The <see cref="FindPlaneFromPlaneDisplayedCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneFromPlaneDisplayedCommand;

        /// <summary>
        /// The <see cref="FindPlaneRelativeToWCSTopCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneRelativeToWCSTopCommand;

        /// <summary>
        /// The <see cref="FindPlaneRelativeToWCSFrontCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneRelativeToWCSFrontCommand;

        /// <summary>
        /// The <see cref="FindPlaneRelativeToWCSBackCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneRelativeToWCSBackCommand;

        /// <summary>
        /// The <see cref="FindPlaneRelativeToWCSBottomCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneRelativeToWCSBottomCommand;

        /// <summary>
        /// The <see cref="FindPlaneRelativeToWCSRightCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneRelativeToWCSRightCommand;

        /// <summary>
        /// The <see cref="FindPlaneRelativeToWCSLeftCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_FindPlaneRelativeToWCSLeftCommand;

        /// <summary>
        /// The <see cref="SetWCSCplaneTplaneToSelectedPlaneCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_SetWCSCplaneTplaneToSelectedPlaneCommand;

        /// <summary>
        /// The <see cref="ResetWCSCplaneTplaneCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_ResetWCSCplaneTplaneCommand;

        /// <summary>
        /// The <see cref="ToggleCplaneModeCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_ToggleCplaneModeCommand;

        /// <summary>
        /// The <see cref="PlaneGnomonSettingsCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_PlaneGnomonSettingsCommand;

        /// <summary>
        /// The <see cref="DragInitializeCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_DragInitializeCommand;

        /// <summary>
        /// The <see cref="ScreenSettingsCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_ScreenSettingsCommand;

        /// <summary>
        /// The <see cref="ReportSelectedCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_ReportSelectedCommand;

        /// <summary>
        /// The <see cref="ReportUsedCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_ReportUsedCommand;

        /// <summary>
        /// The <see cref="ReportAllCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_ReportAllCommand;

        /// <summary>
        /// The <see cref="MoveSelectedItemsCommand"/> property value.
        /// </summary>
        global::System.Windows.Input.ICommand m_MoveSelectedItemsCommand;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Made over the host's planes model: each property is made from the model's value of the same
        /// name (the tree's root group, the planes it names, its editable options, its filter and sort
        /// popups), each command runs the model's function of its name (DragInitializeCommand runs
        /// OnDragInitializeCommand), and each is registered for teardown.
        /// </summary>
        /// <param name="pNativeModel">The host's planes model.</param>
        public unsafe PlanesManagerViewModel(global::Cnc.PlanesManager.Observable.IPlanesManager* pNativeModel)
            : base(pNativeModel)
        {
            m_ModalContentStack = new global::ManagedUI.Interop.ModalContentBaseViewModelStack();
            RegisterPropertyDestroyer(DestroyModalContentStackProperty);
            m_RootGroup = new global::MCCoreBase.ViewModels.Planes.GroupTreeItemViewModel(Module1.GetModel<global::Cnc.Planes.Observable.IGroupTreeItem>(pNativeModel, "RootGroup"));
            RegisterPropertyDestroyer(DestroyRootGroupProperty);
            m_CompositePlaneProperties = NewPlane("CompositePlaneProperties");
            RegisterPropertyDestroyer(DestroyCompositePlanePropertiesProperty);
            m_ActiveWcs = NewPlane("ActiveWcs");
            RegisterPropertyDestroyer(DestroyActiveWcsProperty);
            m_ActiveCplane = NewPlane("ActiveCplane");
            RegisterPropertyDestroyer(DestroyActiveCplaneProperty);
            m_ActiveTplane = NewPlane("ActiveTplane");
            RegisterPropertyDestroyer(DestroyActiveTplaneProperty);
            m_SearchText = new global::ManagedUI.Interop.EditableStringViewModel(Module1.GetEditableValue(pNativeModel, "SearchText"));
            RegisterPropertyDestroyer(DestroySearchTextProperty);
            m_Filter = new global::MCCore.ViewModels.PlanesManager.FilterPopupViewModel(Module1.GetModel<global::Cnc.PlanesManager.Observable.IFilterPopup>(pNativeModel, "Filter"));
            RegisterPropertyDestroyer(DestroyFilterProperty);
            m_IsSortingActive = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "IsSortingActive"));
            RegisterPropertyDestroyer(DestroyIsSortingActiveProperty);
            m_Sort = new global::MCCore.ViewModels.PlanesManager.SortPopupViewModel(Module1.GetModel<global::Cnc.PlanesManager.Observable.ISortPopup>(pNativeModel, "Sort"));
            RegisterPropertyDestroyer(DestroySortProperty);
            m_ListOnlyAssociatedPlanes = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ListOnlyAssociatedPlanes"));
            RegisterPropertyDestroyer(DestroyListOnlyAssociatedPlanesProperty);
            m_IsPropertiesPanelExpanded = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "IsPropertiesPanelExpanded"));
            RegisterPropertyDestroyer(DestroyIsPropertiesPanelExpandedProperty);
            m_DisplayRelativeToWCS = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayRelativeToWCS"));
            RegisterPropertyDestroyer(DestroyDisplayRelativeToWCSProperty);
            m_DisplayOriginValuesInWorldCoordinates = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayOriginValuesInWorldCoordinates"));
            RegisterPropertyDestroyer(DestroyDisplayOriginValuesInWorldCoordinatesProperty);
            m_ContrastRows = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ContrastRows"));
            RegisterPropertyDestroyer(DestroyContrastRowsProperty);
            m_DisplayLockToggle = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayLockToggle"));
            RegisterPropertyDestroyer(DestroyDisplayLockToggleProperty);
            m_DisplayGnomonToggle = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayGnomonToggle"));
            RegisterPropertyDestroyer(DestroyDisplayGnomonToggleProperty);
            m_DisplaySectionViewToggle = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplaySectionViewToggle"));
            RegisterPropertyDestroyer(DestroyDisplaySectionViewToggleProperty);
            m_DisplayWorkOffset = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayWorkOffset"));
            RegisterPropertyDestroyer(DestroyDisplayWorkOffsetProperty);
            m_DisplayOrigin = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayOrigin"));
            RegisterPropertyDestroyer(DestroyDisplayOriginProperty);
            m_DisplayCoordinate = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayCoordinate"));
            RegisterPropertyDestroyer(DestroyDisplayCoordinateProperty);
            m_DisplayAssociativeOrigin = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayAssociativeOrigin"));
            RegisterPropertyDestroyer(DestroyDisplayAssociativeOriginProperty);
            m_DisplayAssociativeOrientation = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayAssociativeOrientation"));
            RegisterPropertyDestroyer(DestroyDisplayAssociativeOrientationProperty);
            m_DisplayColor = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayColor"));
            RegisterPropertyDestroyer(DestroyDisplayColorProperty);
            m_DisplayComment = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplayComment"));
            RegisterPropertyDestroyer(DestroyDisplayCommentProperty);
            m_CplaneTplaneFollowsWCS = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "CplaneTplaneFollowsWCS"));
            RegisterPropertyDestroyer(DestroyCplaneTplaneFollowsWCSProperty);
            m_GviewFollowsWCS = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "GviewFollowsWCS"));
            RegisterPropertyDestroyer(DestroyGviewFollowsWCSProperty);
            m_CplaneFollowsGview = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "CplaneFollowsGview"));
            RegisterPropertyDestroyer(DestroyCplaneFollowsGviewProperty);
            m_TplaneFollowsCplane = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "TplaneFollowsCplane"));
            RegisterPropertyDestroyer(DestroyTplaneFollowsCplaneProperty);
            m_CplaneEqualsTopInIsometricGview = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "CplaneEqualsTopInIsometricGview"));
            RegisterPropertyDestroyer(DestroyCplaneEqualsTopInIsometricGviewProperty);
            m_DisplaySectionView = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplaySectionView"));
            RegisterPropertyDestroyer(DestroyDisplaySectionViewProperty);
            m_DisplaySectionViewStockModels = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplaySectionViewStockModels"));
            RegisterPropertyDestroyer(DestroyDisplaySectionViewStockModelsProperty);
            m_DisplaySectionViewShadedEntities = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplaySectionViewShadedEntities"));
            RegisterPropertyDestroyer(DestroyDisplaySectionViewShadedEntitiesProperty);
            m_DisplaySectionViewWireframeEntities = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplaySectionViewWireframeEntities"));
            RegisterPropertyDestroyer(DestroyDisplaySectionViewWireframeEntitiesProperty);
            m_DisplaySectionViewToolpaths = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplaySectionViewToolpaths"));
            RegisterPropertyDestroyer(DestroyDisplaySectionViewToolpathsProperty);
            m_DisplaySectionViewShowCaps = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "DisplaySectionViewShowCaps"));
            RegisterPropertyDestroyer(DestroyDisplaySectionViewShowCapsProperty);
            m_ShowGnomons = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomons"));
            RegisterPropertyDestroyer(DestroyShowGnomonsProperty);
            m_ShowGnomonsSelectedPlanes = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomonsSelectedPlanes"));
            RegisterPropertyDestroyer(DestroyShowGnomonsSelectedPlanesProperty);
            m_ShowGnomonsWCS = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomonsWCS"));
            RegisterPropertyDestroyer(DestroyShowGnomonsWCSProperty);
            m_ShowGnomonsCplane = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomonsCplane"));
            RegisterPropertyDestroyer(DestroyShowGnomonsCplaneProperty);
            m_ShowGnomonsTplane = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomonsTplane"));
            RegisterPropertyDestroyer(DestroyShowGnomonsTplaneProperty);
            m_ShowGnomonsCplaneAndTplaneInCorners = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomonsCplaneAndTplaneInCorners"));
            RegisterPropertyDestroyer(DestroyShowGnomonsCplaneAndTplaneInCornersProperty);
            m_ShowGnomonsPlaneNames = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomonsPlaneNames"));
            RegisterPropertyDestroyer(DestroyShowGnomonsPlaneNamesProperty);
            m_ShowGnomonsUseOriginColors = new global::ManagedUI.Interop.EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "ShowGnomonsUseOriginColors"));
            RegisterPropertyDestroyer(DestroyShowGnomonsUseOriginColorsProperty);
            m_PlaneBringIntoViewItem = NewPlane("PlaneBringIntoViewItem");
            RegisterPropertyDestroyer(DestroyPlaneBringIntoViewItemProperty);
            m_GotFocusCommand = Module1.NewModelCommand(RawNativeModel, "GotFocus");
            RegisterPropertyDestroyer(DestroyGotFocusCommandProperty);
            m_LostFocusCommand = Module1.NewModelCommand(RawNativeModel, "LostFocus");
            RegisterPropertyDestroyer(DestroyLostFocusCommandProperty);
            m_HelpCommand = Module1.NewModelCommand(RawNativeModel, "Help");
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
            m_CreateNewPlaneFromGeometryCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneFromGeometry");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneFromGeometryCommandProperty);
            m_CreateNewPlaneFromSolidFaceCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneFromSolidFace");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneFromSolidFaceCommandProperty);
            m_CreateNewPlaneFromGviewCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneFromGview");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneFromGviewCommandProperty);
            m_CreateNewPlaneFromEntityNormalCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneFromEntityNormal");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneFromEntityNormalCommandProperty);
            m_SelectLathePlaneDPosZPosCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneDPosZPos");
            RegisterPropertyDestroyer(DestroySelectLathePlaneDPosZPosCommandProperty);
            m_SelectLathePlaneDNegZPosCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneDNegZPos");
            RegisterPropertyDestroyer(DestroySelectLathePlaneDNegZPosCommandProperty);
            m_SelectLathePlaneDPosZNegCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneDPosZNeg");
            RegisterPropertyDestroyer(DestroySelectLathePlaneDPosZNegCommandProperty);
            m_SelectLathePlaneDNegZNegCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneDNegZNeg");
            RegisterPropertyDestroyer(DestroySelectLathePlaneDNegZNegCommandProperty);
            m_SelectLathePlaneXPosZPosCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneXPosZPos");
            RegisterPropertyDestroyer(DestroySelectLathePlaneXPosZPosCommandProperty);
            m_SelectLathePlaneXNegZPosCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneXNegZPos");
            RegisterPropertyDestroyer(DestroySelectLathePlaneXNegZPosCommandProperty);
            m_SelectLathePlaneXPosZNegCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneXPosZNeg");
            RegisterPropertyDestroyer(DestroySelectLathePlaneXPosZNegCommandProperty);
            m_SelectLathePlaneXNegZNegCommand = Module1.NewModelCommand(RawNativeModel, "SelectLathePlaneXNegZNeg");
            RegisterPropertyDestroyer(DestroySelectLathePlaneXNegZNegCommandProperty);
            m_CreateNewPlaneRelativeToWCSTopCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneRelativeToWCSTop");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneRelativeToWCSTopCommandProperty);
            m_CreateNewPlaneRelativeToWCSFrontCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneRelativeToWCSFront");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneRelativeToWCSFrontCommandProperty);
            m_CreateNewPlaneRelativeToWCSBackCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneRelativeToWCSBack");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneRelativeToWCSBackCommandProperty);
            m_CreateNewPlaneRelativeToWCSBottomCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneRelativeToWCSBottom");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneRelativeToWCSBottomCommandProperty);
            m_CreateNewPlaneRelativeToWCSRightCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneRelativeToWCSRight");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneRelativeToWCSRightCommandProperty);
            m_CreateNewPlaneRelativeToWCSLeftCommand = Module1.NewModelCommand(RawNativeModel, "CreateNewPlaneRelativeToWCSLeft");
            RegisterPropertyDestroyer(DestroyCreateNewPlaneRelativeToWCSLeftCommandProperty);
            m_ImportCommand = Module1.NewModelCommand(RawNativeModel, "Import");
            RegisterPropertyDestroyer(DestroyImportCommandProperty);
            m_CreateQuickCplaneCommand = Module1.NewModelCommand(RawNativeModel, "CreateQuickCplane");
            RegisterPropertyDestroyer(DestroyCreateQuickCplaneCommandProperty);
            m_CreatePlaneDynamicCommand = Module1.NewModelCommand(RawNativeModel, "CreatePlaneDynamic");
            RegisterPropertyDestroyer(DestroyCreatePlaneDynamicCommandProperty);
            m_AddGroupCommand = Module1.NewModelCommand(RawNativeModel, "AddGroup");
            RegisterPropertyDestroyer(DestroyAddGroupCommandProperty);
            m_FindPlaneFromGeometryCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneFromGeometry");
            RegisterPropertyDestroyer(DestroyFindPlaneFromGeometryCommandProperty);
            m_FindPlaneFromPlaneAllCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneFromPlaneAll");
            RegisterPropertyDestroyer(DestroyFindPlaneFromPlaneAllCommandProperty);
            m_FindPlaneFromPlaneSelectedCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneFromPlaneSelected");
            RegisterPropertyDestroyer(DestroyFindPlaneFromPlaneSelectedCommandProperty);
            m_FindPlaneFromPlaneDisplayedCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneFromPlaneDisplayed");
            RegisterPropertyDestroyer(DestroyFindPlaneFromPlaneDisplayedCommandProperty);
            m_FindPlaneRelativeToWCSTopCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneRelativeToWCSTop");
            RegisterPropertyDestroyer(DestroyFindPlaneRelativeToWCSTopCommandProperty);
            m_FindPlaneRelativeToWCSFrontCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneRelativeToWCSFront");
            RegisterPropertyDestroyer(DestroyFindPlaneRelativeToWCSFrontCommandProperty);
            m_FindPlaneRelativeToWCSBackCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneRelativeToWCSBack");
            RegisterPropertyDestroyer(DestroyFindPlaneRelativeToWCSBackCommandProperty);
            m_FindPlaneRelativeToWCSBottomCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneRelativeToWCSBottom");
            RegisterPropertyDestroyer(DestroyFindPlaneRelativeToWCSBottomCommandProperty);
            m_FindPlaneRelativeToWCSRightCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneRelativeToWCSRight");
            RegisterPropertyDestroyer(DestroyFindPlaneRelativeToWCSRightCommandProperty);
            m_FindPlaneRelativeToWCSLeftCommand = Module1.NewModelCommand(RawNativeModel, "FindPlaneRelativeToWCSLeft");
            RegisterPropertyDestroyer(DestroyFindPlaneRelativeToWCSLeftCommandProperty);
            m_SetWCSCplaneTplaneToSelectedPlaneCommand = Module1.NewModelCommand(RawNativeModel, "SetWCSCplaneTplaneToSelectedPlane");
            RegisterPropertyDestroyer(DestroySetWCSCplaneTplaneToSelectedPlaneCommandProperty);
            m_ResetWCSCplaneTplaneCommand = Module1.NewModelCommand(RawNativeModel, "ResetWCSCplaneTplane");
            RegisterPropertyDestroyer(DestroyResetWCSCplaneTplaneCommandProperty);
            m_ToggleCplaneModeCommand = Module1.NewModelCommand(RawNativeModel, "ToggleCplaneMode");
            RegisterPropertyDestroyer(DestroyToggleCplaneModeCommandProperty);
            m_PlaneGnomonSettingsCommand = Module1.NewModelCommand(RawNativeModel, "PlaneGnomonSettings");
            RegisterPropertyDestroyer(DestroyPlaneGnomonSettingsCommandProperty);
            m_DragInitializeCommand = new RelayCommand<global::ManagedUI.Interop.DragDrop.DragInitializeArgs>(OnDragInitializeCommand);
            RegisterPropertyDestroyer(DestroyDragInitializeCommandProperty);
            m_ScreenSettingsCommand = Module1.NewModelCommand(RawNativeModel, "ScreenSettings");
            RegisterPropertyDestroyer(DestroyScreenSettingsCommandProperty);
            m_ReportSelectedCommand = Module1.NewModelCommand(RawNativeModel, "ReportSelected");
            RegisterPropertyDestroyer(DestroyReportSelectedCommandProperty);
            m_ReportUsedCommand = Module1.NewModelCommand(RawNativeModel, "ReportUsed");
            RegisterPropertyDestroyer(DestroyReportUsedCommandProperty);
            m_ReportAllCommand = Module1.NewModelCommand(RawNativeModel, "ReportAll");
            RegisterPropertyDestroyer(DestroyReportAllCommandProperty);
            m_MoveSelectedItemsCommand = Module1.NewModelCommand(RawNativeModel, "MoveSelectedItems");
            RegisterPropertyDestroyer(DestroyMoveSelectedItemsCommandProperty);
        }

        /// <summary>
        /// A plane the model names, or null where it names none.
        /// </summary>
        private unsafe global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel NewPlane(string name)
        {
            global::Cnc.Planes.Observable.IPlaneTreeItem* pPlane = Module1.GetModel<global::Cnc.Planes.Observable.IPlaneTreeItem>(RawNativeModel, name);
            return pPlane == null ? null : new global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel(pPlane);
        }

        /// <summary>
        /// When the model names another plane (the active WCS, Cplane or Tplane, the plane whose
        /// properties are shown, the plane to bring into view), the property is made over it before the
        /// change is raised, and the old one disposed after; not while the properties are destroyed.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel oldValue = null;
            if (!m_InPropertyDestroyer)
            {
                switch (propertyName)
                {
                    case "CompositePlaneProperties": oldValue = m_CompositePlaneProperties; m_CompositePlaneProperties = NewPlane(propertyName); break;
                    case "ActiveWcs": oldValue = m_ActiveWcs; m_ActiveWcs = NewPlane(propertyName); break;
                    case "ActiveCplane": oldValue = m_ActiveCplane; m_ActiveCplane = NewPlane(propertyName); break;
                    case "ActiveTplane": oldValue = m_ActiveTplane; m_ActiveTplane = NewPlane(propertyName); break;
                    case "PlaneBringIntoViewItem": oldValue = m_PlaneBringIntoViewItem; m_PlaneBringIntoViewItem = NewPlane(propertyName); break;
                }
            }
            base.RaisePropertyChanged(propertyName);
            oldValue?.Dispose();
        }

        /// <summary>
        /// Destroys the object.
        /// </summary>
        /// <param name="isExplicitlyDisposing"><c>true</c> if explicitly disposing; otherwise, <c>false</c>.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isExplicitlyDisposing)
        {
            // Only the explicit path touches managed state. On the finalizer path, other managed
            // objects may already have been finalized, so that branch does no work of its own and
            // only forwards to the base class.
            if (isExplicitlyDisposing)
            {
                // The try/finally makes base.Dispose(true) run even if the work above throws, so
                // base-class cleanup is never skipped on explicit disposal.
                try
                {
                    // The flag is only ever set from false to true, so a second Dispose call
                    // leaves IsDisposed unchanged and still reaches base.Dispose(true).
                    if (!m_IsDisposed)
                    {
                        // This is set before base.Dispose runs, so anything the base class
                        // triggers during teardown already observes IsDisposed as true.
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Call the generated destruction logic.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path has an empty try and only forwards to base.Dispose(false).
                // Any cleanup added here must not dereference other managed objects, because they
                // may already be finalized.
                try
                {
                }
                finally
                {
                    // Call the generated destruction logic.
                    base.Dispose(false);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the layer contained modal content stack.
        /// </summary>
        /// <remarks>
        /// Layer contained dialogs are displayed on this stack.
        /// </remarks>
        public global::ManagedUI.Interop.ModalContentBaseViewModelStack ModalContentStack
        {
            // The value is null once DestroyModalContentStackProperty has run. Anything that
            // pushes content onto the stack must therefore handle a missing stack after teardown.
            get
            {
                // The stack is owned by this view-model and is disposed by its destroyer, so
                // callers must not dispose it themselves.
                return m_ModalContentStack;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ModalContentStack"/> property.
        /// </summary>
        private void DestroyModalContentStackProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.ModalContentBaseViewModelStack oldValue = m_ModalContentStack;

            // Reset the value.
            m_ModalContentStack = null;

            //Notify listeners.
            RaisePropertyChanged("ModalContentStack");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The stack is disposed only after listeners were told the property is null.
                // Bindings therefore let go of it before it is torn down.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="RootGroup"/> property.
        /// </summary>
        public global::MCCoreBase.ViewModels.Planes.GroupTreeItemViewModel RootGroup
        {
            get
            {
                return m_RootGroup;
            }
        }

        /// <summary>
        /// Destroys the <see cref="RootGroup"/> property.
        /// </summary>
        private void DestroyRootGroupProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCoreBase.ViewModels.Planes.GroupTreeItemViewModel oldValue = m_RootGroup;

            // Reset the value.
            m_RootGroup = null;

            //Notify listeners.
            RaisePropertyChanged("RootGroup");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The root group is disposed after its property has been cleared and announced.
                // The tree view unbinds from the old root before the root's own disposal runs.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="CompositePlaneProperties"/> property.
        /// </summary>
        public global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel CompositePlaneProperties
        {
            get
            {
                return m_CompositePlaneProperties;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CompositePlaneProperties"/> property.
        /// </summary>
        private void DestroyCompositePlanePropertiesProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel oldValue = m_CompositePlaneProperties;

            // Reset the value.
            m_CompositePlaneProperties = null;

            //Notify listeners.
            RaisePropertyChanged("CompositePlaneProperties");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated destroy call a no-op, because the field is
                // already null the second time.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ActiveWcs"/> property.
        /// </summary>
        public global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel ActiveWcs
        {
            get
            {
                return m_ActiveWcs;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ActiveWcs"/> property.
        /// </summary>
        private void DestroyActiveWcsProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel oldValue = m_ActiveWcs;

            // Reset the value.
            m_ActiveWcs = null;

            //Notify listeners.
            RaisePropertyChanged("ActiveWcs");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The active work plane item is disposed after the change has been raised. Views
                // showing it have already switched to null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ActiveCplane"/> property.
        /// </summary>
        public global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel ActiveCplane
        {
            get
            {
                return m_ActiveCplane;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ActiveCplane"/> property.
        /// </summary>
        private void DestroyActiveCplaneProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel oldValue = m_ActiveCplane;

            // Reset the value.
            m_ActiveCplane = null;

            //Notify listeners.
            RaisePropertyChanged("ActiveCplane");

            // Destroy the old value.
            if (oldValue != null)
            {
                // Same order as for ActiveWcs: clear, notify, then dispose. This keeps a binding
                // from reading a disposed construction-plane item.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ActiveTplane"/> property.
        /// </summary>
        public global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel ActiveTplane
        {
            get
            {
                return m_ActiveTplane;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ActiveTplane"/> property.
        /// </summary>
        private void DestroyActiveTplaneProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel oldValue = m_ActiveTplane;

            // Reset the value.
            m_ActiveTplane = null;

            //Notify listeners.
            RaisePropertyChanged("ActiveTplane");

            // Destroy the old value.
            if (oldValue != null)
            {
                // Same order as for the other active planes: clear, notify, then dispose. This
                // keeps a binding from reading a disposed tool-plane item.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="SearchText"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableStringViewModel SearchText
        {
            get
            {
                return m_SearchText;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SearchText"/> property.
        /// </summary>
        private void DestroySearchTextProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableStringViewModel oldValue = m_SearchText;

            // Reset the value.
            m_SearchText = null;

            //Notify listeners.
            RaisePropertyChanged("SearchText");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The search text model is disposed after the view has let go of it. A text box
                // bound to it will not push edits into a disposed object.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="Filter"/> property.
        /// </summary>
        public global::MCCore.ViewModels.PlanesManager.FilterPopupViewModel Filter
        {
            get
            {
                return m_Filter;
            }
        }

        /// <summary>
        /// Destroys the <see cref="Filter"/> property.
        /// </summary>
        private void DestroyFilterProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCore.ViewModels.PlanesManager.FilterPopupViewModel oldValue = m_Filter;

            // Reset the value.
            m_Filter = null;

            //Notify listeners.
            RaisePropertyChanged("Filter");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The filter popup is disposed after notification, so an open popup bound to it
                // has already been unbound.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="IsSortingActive"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel IsSortingActive
        {
            get
            {
                return m_IsSortingActive;
            }
        }

        /// <summary>
        /// Destroys the <see cref="IsSortingActive"/> property.
        /// </summary>
        private void DestroyIsSortingActiveProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_IsSortingActive;

            // Reset the value.
            m_IsSortingActive = null;

            //Notify listeners.
            RaisePropertyChanged("IsSortingActive");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The sorting toggle is disposed only after its property reads null, so its
                // binding is detached first.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="Sort"/> property.
        /// </summary>
        public global::MCCore.ViewModels.PlanesManager.SortPopupViewModel Sort
        {
            get
            {
                return m_Sort;
            }
        }

        /// <summary>
        /// Destroys the <see cref="Sort"/> property.
        /// </summary>
        private void DestroySortProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCore.ViewModels.PlanesManager.SortPopupViewModel oldValue = m_Sort;

            // Reset the value.
            m_Sort = null;

            //Notify listeners.
            RaisePropertyChanged("Sort");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The sort popup follows the same clear, notify, dispose order as the filter
                // popup.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ListOnlyAssociatedPlanes"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ListOnlyAssociatedPlanes
        {
            get
            {
                return m_ListOnlyAssociatedPlanes;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ListOnlyAssociatedPlanes"/> property.
        /// </summary>
        private void DestroyListOnlyAssociatedPlanesProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ListOnlyAssociatedPlanes;

            // Reset the value.
            m_ListOnlyAssociatedPlanes = null;

            //Notify listeners.
            RaisePropertyChanged("ListOnlyAssociatedPlanes");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check covers a field that was never assigned as well as a second
                // destroy call.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="IsPropertiesPanelExpanded"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel IsPropertiesPanelExpanded
        {
            get
            {
                return m_IsPropertiesPanelExpanded;
            }
        }

        /// <summary>
        /// Destroys the <see cref="IsPropertiesPanelExpanded"/> property.
        /// </summary>
        private void DestroyIsPropertiesPanelExpandedProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_IsPropertiesPanelExpanded;

            // Reset the value.
            m_IsPropertiesPanelExpanded = null;

            //Notify listeners.
            RaisePropertyChanged("IsPropertiesPanelExpanded");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The properties-panel toggle is disposed only after the panel's binding has seen
                // the null value.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayRelativeToWCS"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayRelativeToWCS
        {
            get
            {
                return m_DisplayRelativeToWCS;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayRelativeToWCS"/> property.
        /// </summary>
        private void DestroyDisplayRelativeToWCSProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayRelativeToWCS;

            // Reset the value.
            m_DisplayRelativeToWCS = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayRelativeToWCS");

            // Destroy the old value.
            if (oldValue != null)
            {
                // Each display option is a separate editable bool. Each one is cleared and
                // disposed on its own, so the order among these destroyers does not matter to any
                // one of them.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayOriginValuesInWorldCoordinates"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayOriginValuesInWorldCoordinates
        {
            get
            {
                return m_DisplayOriginValuesInWorldCoordinates;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayOriginValuesInWorldCoordinates"/> property.
        /// </summary>
        private void DestroyDisplayOriginValuesInWorldCoordinatesProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayOriginValuesInWorldCoordinates;

            // Reset the value.
            m_DisplayOriginValuesInWorldCoordinates = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayOriginValuesInWorldCoordinates");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed after notification, matching every other destroyer in
                // this class.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ContrastRows"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ContrastRows
        {
            get
            {
                return m_ContrastRows;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ContrastRows"/> property.
        /// </summary>
        private void DestroyContrastRowsProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ContrastRows;

            // Reset the value.
            m_ContrastRows = null;

            //Notify listeners.
            RaisePropertyChanged("ContrastRows");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayLockToggle"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayLockToggle
        {
            get
            {
                return m_DisplayLockToggle;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayLockToggle"/> property.
        /// </summary>
        private void DestroyDisplayLockToggleProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayLockToggle;

            // Reset the value.
            m_DisplayLockToggle = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayLockToggle");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The lock toggle is disposed after its binding has been cleared.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayGnomonToggle"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayGnomonToggle
        {
            get
            {
                return m_DisplayGnomonToggle;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayGnomonToggle"/> property.
        /// </summary>
        private void DestroyDisplayGnomonToggleProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayGnomonToggle;

            // Reset the value.
            m_DisplayGnomonToggle = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayGnomonToggle");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The gnomon toggle is disposed after its binding has been cleared.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplaySectionViewToggle"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplaySectionViewToggle
        {
            get
            {
                return m_DisplaySectionViewToggle;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplaySectionViewToggle"/> property.
        /// </summary>
        private void DestroyDisplaySectionViewToggleProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplaySectionViewToggle;

            // Reset the value.
            m_DisplaySectionViewToggle = null;

            //Notify listeners.
            RaisePropertyChanged("DisplaySectionViewToggle");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The section-view toggle is disposed after its binding has been cleared.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayWorkOffset"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayWorkOffset
        {
            get
            {
                return m_DisplayWorkOffset;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayWorkOffset"/> property.
        /// </summary>
        private void DestroyDisplayWorkOffsetProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayWorkOffset;

            // Reset the value.
            m_DisplayWorkOffset = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayWorkOffset");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayOrigin"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayOrigin
        {
            get
            {
                return m_DisplayOrigin;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayOrigin"/> property.
        /// </summary>
        private void DestroyDisplayOriginProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayOrigin;

            // Reset the value.
            m_DisplayOrigin = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayOrigin");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayCoordinate"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayCoordinate
        {
            get
            {
                return m_DisplayCoordinate;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayCoordinate"/> property.
        /// </summary>
        private void DestroyDisplayCoordinateProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayCoordinate;

            // Reset the value.
            m_DisplayCoordinate = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayCoordinate");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayAssociativeOrigin"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayAssociativeOrigin
        {
            get
            {
                return m_DisplayAssociativeOrigin;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayAssociativeOrigin"/> property.
        /// </summary>
        private void DestroyDisplayAssociativeOriginProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayAssociativeOrigin;

            // Reset the value.
            m_DisplayAssociativeOrigin = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayAssociativeOrigin");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayAssociativeOrientation"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayAssociativeOrientation
        {
            get
            {
                return m_DisplayAssociativeOrientation;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayAssociativeOrientation"/> property.
        /// </summary>
        private void DestroyDisplayAssociativeOrientationProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayAssociativeOrientation;

            // Reset the value.
            m_DisplayAssociativeOrientation = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayAssociativeOrientation");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayColor"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayColor
        {
            get
            {
                return m_DisplayColor;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayColor"/> property.
        /// </summary>
        private void DestroyDisplayColorProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayColor;

            // Reset the value.
            m_DisplayColor = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayColor");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplayComment"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplayComment
        {
            get
            {
                return m_DisplayComment;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplayComment"/> property.
        /// </summary>
        private void DestroyDisplayCommentProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplayComment;

            // Reset the value.
            m_DisplayComment = null;

            //Notify listeners.
            RaisePropertyChanged("DisplayComment");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="CplaneTplaneFollowsWCS"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel CplaneTplaneFollowsWCS
        {
            get
            {
                return m_CplaneTplaneFollowsWCS;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CplaneTplaneFollowsWCS"/> property.
        /// </summary>
        private void DestroyCplaneTplaneFollowsWCSProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_CplaneTplaneFollowsWCS;

            // Reset the value.
            m_CplaneTplaneFollowsWCS = null;

            //Notify listeners.
            RaisePropertyChanged("CplaneTplaneFollowsWCS");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The follow option is disposed after its binding has been cleared, so a checkbox
                // cannot write to a disposed object.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="GviewFollowsWCS"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel GviewFollowsWCS
        {
            get
            {
                return m_GviewFollowsWCS;
            }
        }

        /// <summary>
        /// Destroys the <see cref="GviewFollowsWCS"/> property.
        /// </summary>
        private void DestroyGviewFollowsWCSProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_GviewFollowsWCS;

            // Reset the value.
            m_GviewFollowsWCS = null;

            //Notify listeners.
            RaisePropertyChanged("GviewFollowsWCS");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="CplaneFollowsGview"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel CplaneFollowsGview
        {
            get
            {
                return m_CplaneFollowsGview;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CplaneFollowsGview"/> property.
        /// </summary>
        private void DestroyCplaneFollowsGviewProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_CplaneFollowsGview;

            // Reset the value.
            m_CplaneFollowsGview = null;

            //Notify listeners.
            RaisePropertyChanged("CplaneFollowsGview");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="TplaneFollowsCplane"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel TplaneFollowsCplane
        {
            get
            {
                return m_TplaneFollowsCplane;
            }
        }

        /// <summary>
        /// Destroys the <see cref="TplaneFollowsCplane"/> property.
        /// </summary>
        private void DestroyTplaneFollowsCplaneProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_TplaneFollowsCplane;

            // Reset the value.
            m_TplaneFollowsCplane = null;

            //Notify listeners.
            RaisePropertyChanged("TplaneFollowsCplane");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="CplaneEqualsTopInIsometricGview"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel CplaneEqualsTopInIsometricGview
        {
            get
            {
                return m_CplaneEqualsTopInIsometricGview;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CplaneEqualsTopInIsometricGview"/> property.
        /// </summary>
        private void DestroyCplaneEqualsTopInIsometricGviewProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_CplaneEqualsTopInIsometricGview;

            // Reset the value.
            m_CplaneEqualsTopInIsometricGview = null;

            //Notify listeners.
            RaisePropertyChanged("CplaneEqualsTopInIsometricGview");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplaySectionView"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplaySectionView
        {
            get
            {
                return m_DisplaySectionView;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplaySectionView"/> property.
        /// </summary>
        private void DestroyDisplaySectionViewProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplaySectionView;

            // Reset the value.
            m_DisplaySectionView = null;

            //Notify listeners.
            RaisePropertyChanged("DisplaySectionView");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The section-view options each have their own destroyer. This one tears down only
                // the master option and leaves the sub-options to theirs.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplaySectionViewStockModels"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplaySectionViewStockModels
        {
            get
            {
                return m_DisplaySectionViewStockModels;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplaySectionViewStockModels"/> property.
        /// </summary>
        private void DestroyDisplaySectionViewStockModelsProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplaySectionViewStockModels;

            // Reset the value.
            m_DisplaySectionViewStockModels = null;

            //Notify listeners.
            RaisePropertyChanged("DisplaySectionViewStockModels");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplaySectionViewShadedEntities"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplaySectionViewShadedEntities
        {
            get
            {
                return m_DisplaySectionViewShadedEntities;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplaySectionViewShadedEntities"/> property.
        /// </summary>
        private void DestroyDisplaySectionViewShadedEntitiesProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplaySectionViewShadedEntities;

            // Reset the value.
            m_DisplaySectionViewShadedEntities = null;

            //Notify listeners.
            RaisePropertyChanged("DisplaySectionViewShadedEntities");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplaySectionViewWireframeEntities"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplaySectionViewWireframeEntities
        {
            get
            {
                return m_DisplaySectionViewWireframeEntities;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplaySectionViewWireframeEntities"/> property.
        /// </summary>
        private void DestroyDisplaySectionViewWireframeEntitiesProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplaySectionViewWireframeEntities;

            // Reset the value.
            m_DisplaySectionViewWireframeEntities = null;

            //Notify listeners.
            RaisePropertyChanged("DisplaySectionViewWireframeEntities");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplaySectionViewToolpaths"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplaySectionViewToolpaths
        {
            get
            {
                return m_DisplaySectionViewToolpaths;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplaySectionViewToolpaths"/> property.
        /// </summary>
        private void DestroyDisplaySectionViewToolpathsProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplaySectionViewToolpaths;

            // Reset the value.
            m_DisplaySectionViewToolpaths = null;

            //Notify listeners.
            RaisePropertyChanged("DisplaySectionViewToolpaths");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="DisplaySectionViewShowCaps"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel DisplaySectionViewShowCaps
        {
            get
            {
                return m_DisplaySectionViewShowCaps;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DisplaySectionViewShowCaps"/> property.
        /// </summary>
        private void DestroyDisplaySectionViewShowCapsProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_DisplaySectionViewShowCaps;

            // Reset the value.
            m_DisplaySectionViewShowCaps = null;

            //Notify listeners.
            RaisePropertyChanged("DisplaySectionViewShowCaps");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomons"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomons
        {
            get
            {
                return m_ShowGnomons;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomons"/> property.
        /// </summary>
        private void DestroyShowGnomonsProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomons;

            // Reset the value.
            m_ShowGnomons = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomons");

            // Destroy the old value.
            if (oldValue != null)
            {
                // Only the master gnomon option is disposed here. Each per-plane gnomon option has
                // its own destroyer.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomonsSelectedPlanes"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomonsSelectedPlanes
        {
            get
            {
                return m_ShowGnomonsSelectedPlanes;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomonsSelectedPlanes"/> property.
        /// </summary>
        private void DestroyShowGnomonsSelectedPlanesProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomonsSelectedPlanes;

            // Reset the value.
            m_ShowGnomonsSelectedPlanes = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomonsSelectedPlanes");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomonsWCS"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomonsWCS
        {
            get
            {
                return m_ShowGnomonsWCS;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomonsWCS"/> property.
        /// </summary>
        private void DestroyShowGnomonsWCSProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomonsWCS;

            // Reset the value.
            m_ShowGnomonsWCS = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomonsWCS");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomonsCplane"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomonsCplane
        {
            get
            {
                return m_ShowGnomonsCplane;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomonsCplane"/> property.
        /// </summary>
        private void DestroyShowGnomonsCplaneProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomonsCplane;

            // Reset the value.
            m_ShowGnomonsCplane = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomonsCplane");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomonsTplane"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomonsTplane
        {
            get
            {
                return m_ShowGnomonsTplane;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomonsTplane"/> property.
        /// </summary>
        private void DestroyShowGnomonsTplaneProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomonsTplane;

            // Reset the value.
            m_ShowGnomonsTplane = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomonsTplane");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomonsCplaneAndTplaneInCorners"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomonsCplaneAndTplaneInCorners
        {
            get
            {
                return m_ShowGnomonsCplaneAndTplaneInCorners;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomonsCplaneAndTplaneInCorners"/> property.
        /// </summary>
        private void DestroyShowGnomonsCplaneAndTplaneInCornersProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomonsCplaneAndTplaneInCorners;

            // Reset the value.
            m_ShowGnomonsCplaneAndTplaneInCorners = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomonsCplaneAndTplaneInCorners");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomonsPlaneNames"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomonsPlaneNames
        {
            get
            {
                return m_ShowGnomonsPlaneNames;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomonsPlaneNames"/> property.
        /// </summary>
        private void DestroyShowGnomonsPlaneNamesProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomonsPlaneNames;

            // Reset the value.
            m_ShowGnomonsPlaneNames = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomonsPlaneNames");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The old value is disposed only after listeners were told the property is null.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the <see cref="ShowGnomonsUseOriginColors"/> property.
        /// </summary>
        public global::ManagedUI.Interop.EditableBoolViewModel ShowGnomonsUseOriginColors
        {
            get
            {
                return m_ShowGnomonsUseOriginColors;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ShowGnomonsUseOriginColors"/> property.
        /// </summary>
        private void DestroyShowGnomonsUseOriginColorsProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_ShowGnomonsUseOriginColors;

            // Reset the value.
            m_ShowGnomonsUseOriginColors = null;

            //Notify listeners.
            RaisePropertyChanged("ShowGnomonsUseOriginColors");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The null check makes a repeated call a no-op.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Destroys the <see cref="PlaneBringIntoViewItem"/> property.
        /// </summary>
        private void DestroyPlaneBringIntoViewItemProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::MCCoreBase.ViewModels.Planes.PlaneTreeItemViewModel oldValue = m_PlaneBringIntoViewItem;

            // Reset the value.
            m_PlaneBringIntoViewItem = null;

            //Notify listeners.
            RaisePropertyChanged("PlaneBringIntoViewItem");

            // Destroy the old value.
            if (oldValue != null)
            {
                // The bring-into-view item is disposed after the view has been told it is gone, so
                // the tree will not try to scroll to a disposed item.
                oldValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region GotFocusCommand Property

        /// <summary>
        /// Gets the <see cref="GotFocusCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("GotFocusCommand")]
        public global::System.Windows.Input.ICommand GotFocusCommand
        {
            // Every command getter returns the backing field as is. After its destroyer runs it
            // returns null, so a command binding must tolerate a null command.
            get
            {
                // The value is null after DestroyGotFocusCommandProperty has run.
                return m_GotFocusCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="GotFocusCommand"/> command property.
        /// </summary>
        private void DestroyGotFocusCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_GotFocusCommand;

            // Reset the value.
            m_GotFocusCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("GotFocusCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // An ICommand is not required to be disposable. The cast yields null for
            // non-disposable commands and for an already-cleared field, and both cases skip
            // disposal.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after the view has unbound from it, so CanExecute
                // is not queried on a disposed command.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region LostFocusCommand Property

        /// <summary>
        /// Gets the <see cref="LostFocusCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("LostFocusCommand")]
        public global::System.Windows.Input.ICommand LostFocusCommand
        {
            // The value is null after its destroyer has run.
            get
            {
                return m_LostFocusCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="LostFocusCommand"/> command property.
        /// </summary>
        private void DestroyLostFocusCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_LostFocusCommand;

            // Reset the value.
            m_LostFocusCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("LostFocusCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed after notification, so the binding has been released
                // first.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region HelpCommand Property

        /// <summary>
        /// Gets the <see cref="HelpCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("HelpCommand")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            // The value is null after its destroyer has run.
            get
            {
                return m_HelpCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="HelpCommand"/> command property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_HelpCommand;

            // Reset the value.
            m_HelpCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("HelpCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed after notification, so the binding has been released
                // first.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneFromGeometryCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneFromGeometryCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneFromGeometryCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneFromGeometryCommand
        {
            // The value is null after its destroyer has run.
            get
            {
                return m_CreateNewPlaneFromGeometryCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneFromGeometryCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneFromGeometryCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneFromGeometryCommand;

            // Reset the value.
            m_CreateNewPlaneFromGeometryCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneFromGeometryCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneFromSolidFaceCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneFromSolidFaceCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneFromSolidFaceCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneFromSolidFaceCommand
        {
            // The value is null after its destroyer has run.
            get
            {
                return m_CreateNewPlaneFromSolidFaceCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneFromSolidFaceCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneFromSolidFaceCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneFromSolidFaceCommand;

            // Reset the value.
            m_CreateNewPlaneFromSolidFaceCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneFromSolidFaceCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneFromGviewCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneFromGviewCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneFromGviewCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneFromGviewCommand
        {
            // The value is null after its destroyer has run.
            get
            {
                return m_CreateNewPlaneFromGviewCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneFromGviewCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneFromGviewCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneFromGviewCommand;

            // Reset the value.
            m_CreateNewPlaneFromGviewCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneFromGviewCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneFromEntityNormalCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneFromEntityNormalCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneFromEntityNormalCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneFromEntityNormalCommand
        {
            // The value is null after its destroyer has run.
            get
            {
                return m_CreateNewPlaneFromEntityNormalCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneFromEntityNormalCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneFromEntityNormalCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneFromEntityNormalCommand;

            // Reset the value.
            m_CreateNewPlaneFromEntityNormalCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneFromEntityNormalCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneDPosZPosCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneDPosZPosCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneDPosZPosCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneDPosZPosCommand
        {
            // Each of the eight lathe-plane commands is a separate property, and each has its own
            // destroyer. The value is null after that destroyer has run.
            get
            {
                return m_SelectLathePlaneDPosZPosCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneDPosZPosCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneDPosZPosCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneDPosZPosCommand;

            // Reset the value.
            m_SelectLathePlaneDPosZPosCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneDPosZPosCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneDNegZPosCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneDNegZPosCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneDNegZPosCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneDNegZPosCommand
        {
            get
            {
                return m_SelectLathePlaneDNegZPosCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneDNegZPosCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneDNegZPosCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneDNegZPosCommand;

            // Reset the value.
            m_SelectLathePlaneDNegZPosCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneDNegZPosCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneDPosZNegCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneDPosZNegCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneDPosZNegCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneDPosZNegCommand
        {
            get
            {
                return m_SelectLathePlaneDPosZNegCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneDPosZNegCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneDPosZNegCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneDPosZNegCommand;

            // Reset the value.
            m_SelectLathePlaneDPosZNegCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneDPosZNegCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneDNegZNegCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneDNegZNegCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneDNegZNegCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneDNegZNegCommand
        {
            get
            {
                return m_SelectLathePlaneDNegZNegCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneDNegZNegCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneDNegZNegCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneDNegZNegCommand;

            // Reset the value.
            m_SelectLathePlaneDNegZNegCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneDNegZNegCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneXPosZPosCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneXPosZPosCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneXPosZPosCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneXPosZPosCommand
        {
            get
            {
                return m_SelectLathePlaneXPosZPosCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneXPosZPosCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneXPosZPosCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneXPosZPosCommand;

            // Reset the value.
            m_SelectLathePlaneXPosZPosCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneXPosZPosCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneXNegZPosCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneXNegZPosCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneXNegZPosCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneXNegZPosCommand
        {
            get
            {
                return m_SelectLathePlaneXNegZPosCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneXNegZPosCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneXNegZPosCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneXNegZPosCommand;

            // Reset the value.
            m_SelectLathePlaneXNegZPosCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneXNegZPosCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneXPosZNegCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneXPosZNegCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneXPosZNegCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneXPosZNegCommand
        {
            get
            {
                return m_SelectLathePlaneXPosZNegCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneXPosZNegCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneXPosZNegCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneXPosZNegCommand;

            // Reset the value.
            m_SelectLathePlaneXPosZNegCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneXPosZNegCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SelectLathePlaneXNegZNegCommand Property

        /// <summary>
        /// Gets the <see cref="SelectLathePlaneXNegZNegCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SelectLathePlaneXNegZNegCommand")]
        public global::System.Windows.Input.ICommand SelectLathePlaneXNegZNegCommand
        {
            get
            {
                return m_SelectLathePlaneXNegZNegCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SelectLathePlaneXNegZNegCommand"/> command property.
        /// </summary>
        private void DestroySelectLathePlaneXNegZNegCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SelectLathePlaneXNegZNegCommand;

            // Reset the value.
            m_SelectLathePlaneXNegZNegCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SelectLathePlaneXNegZNegCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneRelativeToWCSTopCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneRelativeToWCSTopCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneRelativeToWCSTopCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneRelativeToWCSTopCommand
        {
            // Each of the six create-relative-to-WCS commands is a separate property. The value is
            // null after its destroyer has run.
            get
            {
                return m_CreateNewPlaneRelativeToWCSTopCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneRelativeToWCSTopCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneRelativeToWCSTopCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneRelativeToWCSTopCommand;

            // Reset the value.
            m_CreateNewPlaneRelativeToWCSTopCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneRelativeToWCSTopCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneRelativeToWCSFrontCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneRelativeToWCSFrontCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneRelativeToWCSFrontCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneRelativeToWCSFrontCommand
        {
            get
            {
                return m_CreateNewPlaneRelativeToWCSFrontCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneRelativeToWCSFrontCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneRelativeToWCSFrontCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneRelativeToWCSFrontCommand;

            // Reset the value.
            m_CreateNewPlaneRelativeToWCSFrontCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneRelativeToWCSFrontCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneRelativeToWCSBackCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneRelativeToWCSBackCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneRelativeToWCSBackCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneRelativeToWCSBackCommand
        {
            get
            {
                return m_CreateNewPlaneRelativeToWCSBackCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneRelativeToWCSBackCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneRelativeToWCSBackCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneRelativeToWCSBackCommand;

            // Reset the value.
            m_CreateNewPlaneRelativeToWCSBackCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneRelativeToWCSBackCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneRelativeToWCSBottomCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneRelativeToWCSBottomCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneRelativeToWCSBottomCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneRelativeToWCSBottomCommand
        {
            get
            {
                return m_CreateNewPlaneRelativeToWCSBottomCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneRelativeToWCSBottomCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneRelativeToWCSBottomCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneRelativeToWCSBottomCommand;

            // Reset the value.
            m_CreateNewPlaneRelativeToWCSBottomCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneRelativeToWCSBottomCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneRelativeToWCSRightCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneRelativeToWCSRightCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneRelativeToWCSRightCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneRelativeToWCSRightCommand
        {
            get
            {
                return m_CreateNewPlaneRelativeToWCSRightCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneRelativeToWCSRightCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneRelativeToWCSRightCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneRelativeToWCSRightCommand;

            // Reset the value.
            m_CreateNewPlaneRelativeToWCSRightCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneRelativeToWCSRightCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateNewPlaneRelativeToWCSLeftCommand Property

        /// <summary>
        /// Gets the <see cref="CreateNewPlaneRelativeToWCSLeftCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateNewPlaneRelativeToWCSLeftCommand")]
        public global::System.Windows.Input.ICommand CreateNewPlaneRelativeToWCSLeftCommand
        {
            get
            {
                return m_CreateNewPlaneRelativeToWCSLeftCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateNewPlaneRelativeToWCSLeftCommand"/> command property.
        /// </summary>
        private void DestroyCreateNewPlaneRelativeToWCSLeftCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateNewPlaneRelativeToWCSLeftCommand;

            // Reset the value.
            m_CreateNewPlaneRelativeToWCSLeftCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateNewPlaneRelativeToWCSLeftCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region ImportCommand Property

        /// <summary>
        /// Gets the <see cref="ImportCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ImportCommand")]
        public global::System.Windows.Input.ICommand ImportCommand
        {
            // The value is null after its destroyer has run.
            get
            {
                return m_ImportCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ImportCommand"/> command property.
        /// </summary>
        private void DestroyImportCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_ImportCommand;

            // Reset the value.
            m_ImportCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("ImportCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreateQuickCplaneCommand Property

        /// <summary>
        /// Gets the <see cref="CreateQuickCplaneCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreateQuickCplaneCommand")]
        public global::System.Windows.Input.ICommand CreateQuickCplaneCommand
        {
            get
            {
                return m_CreateQuickCplaneCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreateQuickCplaneCommand"/> command property.
        /// </summary>
        private void DestroyCreateQuickCplaneCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreateQuickCplaneCommand;

            // Reset the value.
            m_CreateQuickCplaneCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreateQuickCplaneCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region CreatePlaneDynamicCommand Property

        /// <summary>
        /// Gets the <see cref="CreatePlaneDynamicCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("CreatePlaneDynamicCommand")]
        public global::System.Windows.Input.ICommand CreatePlaneDynamicCommand
        {
            get
            {
                return m_CreatePlaneDynamicCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="CreatePlaneDynamicCommand"/> command property.
        /// </summary>
        private void DestroyCreatePlaneDynamicCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_CreatePlaneDynamicCommand;

            // Reset the value.
            m_CreatePlaneDynamicCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("CreatePlaneDynamicCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region AddGroupCommand Property

        /// <summary>
        /// Gets the <see cref="AddGroupCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("AddGroupCommand")]
        public global::System.Windows.Input.ICommand AddGroupCommand
        {
            get
            {
                return m_AddGroupCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="AddGroupCommand"/> command property.
        /// </summary>
        private void DestroyAddGroupCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_AddGroupCommand;

            // Reset the value.
            m_AddGroupCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("AddGroupCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneFromGeometryCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneFromGeometryCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneFromGeometryCommand")]
        public global::System.Windows.Input.ICommand FindPlaneFromGeometryCommand
        {
            get
            {
                return m_FindPlaneFromGeometryCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneFromGeometryCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneFromGeometryCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneFromGeometryCommand;

            // Reset the value.
            m_FindPlaneFromGeometryCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneFromGeometryCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneFromPlaneAllCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneFromPlaneAllCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneFromPlaneAllCommand")]
        public global::System.Windows.Input.ICommand FindPlaneFromPlaneAllCommand
        {
            get
            {
                return m_FindPlaneFromPlaneAllCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneFromPlaneAllCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneFromPlaneAllCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneFromPlaneAllCommand;

            // Reset the value.
            m_FindPlaneFromPlaneAllCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneFromPlaneAllCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneFromPlaneSelectedCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneFromPlaneSelectedCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneFromPlaneSelectedCommand")]
        public global::System.Windows.Input.ICommand FindPlaneFromPlaneSelectedCommand
        {
            get
            {
                return m_FindPlaneFromPlaneSelectedCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneFromPlaneSelectedCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneFromPlaneSelectedCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneFromPlaneSelectedCommand;

            // Reset the value.
            m_FindPlaneFromPlaneSelectedCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneFromPlaneSelectedCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneFromPlaneDisplayedCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneFromPlaneDisplayedCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneFromPlaneDisplayedCommand")]
        public global::System.Windows.Input.ICommand FindPlaneFromPlaneDisplayedCommand
        {
            get
            {
                return m_FindPlaneFromPlaneDisplayedCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneFromPlaneDisplayedCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneFromPlaneDisplayedCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneFromPlaneDisplayedCommand;

            // Reset the value.
            m_FindPlaneFromPlaneDisplayedCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneFromPlaneDisplayedCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneRelativeToWCSTopCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneRelativeToWCSTopCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneRelativeToWCSTopCommand")]
        public global::System.Windows.Input.ICommand FindPlaneRelativeToWCSTopCommand
        {
            // Each of the six find-relative-to-WCS commands is a separate property. The value is
            // null after its destroyer has run.
            get
            {
                return m_FindPlaneRelativeToWCSTopCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneRelativeToWCSTopCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneRelativeToWCSTopCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneRelativeToWCSTopCommand;

            // Reset the value.
            m_FindPlaneRelativeToWCSTopCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneRelativeToWCSTopCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneRelativeToWCSFrontCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneRelativeToWCSFrontCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneRelativeToWCSFrontCommand")]
        public global::System.Windows.Input.ICommand FindPlaneRelativeToWCSFrontCommand
        {
            get
            {
                return m_FindPlaneRelativeToWCSFrontCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneRelativeToWCSFrontCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneRelativeToWCSFrontCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneRelativeToWCSFrontCommand;

            // Reset the value.
            m_FindPlaneRelativeToWCSFrontCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneRelativeToWCSFrontCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneRelativeToWCSBackCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneRelativeToWCSBackCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneRelativeToWCSBackCommand")]
        public global::System.Windows.Input.ICommand FindPlaneRelativeToWCSBackCommand
        {
            get
            {
                return m_FindPlaneRelativeToWCSBackCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneRelativeToWCSBackCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneRelativeToWCSBackCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneRelativeToWCSBackCommand;

            // Reset the value.
            m_FindPlaneRelativeToWCSBackCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneRelativeToWCSBackCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneRelativeToWCSBottomCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneRelativeToWCSBottomCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneRelativeToWCSBottomCommand")]
        public global::System.Windows.Input.ICommand FindPlaneRelativeToWCSBottomCommand
        {
            get
            {
                return m_FindPlaneRelativeToWCSBottomCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneRelativeToWCSBottomCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneRelativeToWCSBottomCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneRelativeToWCSBottomCommand;

            // Reset the value.
            m_FindPlaneRelativeToWCSBottomCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneRelativeToWCSBottomCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneRelativeToWCSRightCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneRelativeToWCSRightCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneRelativeToWCSRightCommand")]
        public global::System.Windows.Input.ICommand FindPlaneRelativeToWCSRightCommand
        {
            get
            {
                return m_FindPlaneRelativeToWCSRightCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneRelativeToWCSRightCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneRelativeToWCSRightCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneRelativeToWCSRightCommand;

            // Reset the value.
            m_FindPlaneRelativeToWCSRightCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneRelativeToWCSRightCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region FindPlaneRelativeToWCSLeftCommand Property

        /// <summary>
        /// Gets the <see cref="FindPlaneRelativeToWCSLeftCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("FindPlaneRelativeToWCSLeftCommand")]
        public global::System.Windows.Input.ICommand FindPlaneRelativeToWCSLeftCommand
        {
            get
            {
                return m_FindPlaneRelativeToWCSLeftCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="FindPlaneRelativeToWCSLeftCommand"/> command property.
        /// </summary>
        private void DestroyFindPlaneRelativeToWCSLeftCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_FindPlaneRelativeToWCSLeftCommand;

            // Reset the value.
            m_FindPlaneRelativeToWCSLeftCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("FindPlaneRelativeToWCSLeftCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region SetWCSCplaneTplaneToSelectedPlaneCommand Property

        /// <summary>
        /// Gets the <see cref="SetWCSCplaneTplaneToSelectedPlaneCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("SetWCSCplaneTplaneToSelectedPlaneCommand")]
        public global::System.Windows.Input.ICommand SetWCSCplaneTplaneToSelectedPlaneCommand
        {
            get
            {
                return m_SetWCSCplaneTplaneToSelectedPlaneCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="SetWCSCplaneTplaneToSelectedPlaneCommand"/> command property.
        /// </summary>
        private void DestroySetWCSCplaneTplaneToSelectedPlaneCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_SetWCSCplaneTplaneToSelectedPlaneCommand;

            // Reset the value.
            m_SetWCSCplaneTplaneToSelectedPlaneCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("SetWCSCplaneTplaneToSelectedPlaneCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region ResetWCSCplaneTplaneCommand Property

        /// <summary>
        /// Gets the <see cref="ResetWCSCplaneTplaneCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ResetWCSCplaneTplaneCommand")]
        public global::System.Windows.Input.ICommand ResetWCSCplaneTplaneCommand
        {
            get
            {
                return m_ResetWCSCplaneTplaneCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ResetWCSCplaneTplaneCommand"/> command property.
        /// </summary>
        private void DestroyResetWCSCplaneTplaneCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_ResetWCSCplaneTplaneCommand;

            // Reset the value.
            m_ResetWCSCplaneTplaneCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("ResetWCSCplaneTplaneCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region ToggleCplaneModeCommand Property

        /// <summary>
        /// Gets the <see cref="ToggleCplaneModeCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ToggleCplaneModeCommand")]
        public global::System.Windows.Input.ICommand ToggleCplaneModeCommand
        {
            get
            {
                return m_ToggleCplaneModeCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ToggleCplaneModeCommand"/> command property.
        /// </summary>
        private void DestroyToggleCplaneModeCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_ToggleCplaneModeCommand;

            // Reset the value.
            m_ToggleCplaneModeCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("ToggleCplaneModeCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region PlaneGnomonSettingsCommand Property

        /// <summary>
        /// Gets the <see cref="PlaneGnomonSettingsCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("PlaneGnomonSettingsCommand")]
        public global::System.Windows.Input.ICommand PlaneGnomonSettingsCommand
        {
            get
            {
                return m_PlaneGnomonSettingsCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="PlaneGnomonSettingsCommand"/> command property.
        /// </summary>
        private void DestroyPlaneGnomonSettingsCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_PlaneGnomonSettingsCommand;

            // Reset the value.
            m_PlaneGnomonSettingsCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("PlaneGnomonSettingsCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region DragInitializeCommand Property

        /// <summary>
        /// Gets the <see cref="DragInitializeCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("DragInitializeCommand")]
        public global::System.Windows.Input.ICommand DragInitializeCommand
        {
            // The view binds drag start to this command. Once its destroyer has run, the getter
            // returns null and no new drag can be started from this panel.
            get
            {
                return m_DragInitializeCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="DragInitializeCommand"/> command property.
        /// </summary>
        private void DestroyDragInitializeCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_DragInitializeCommand;

            // Reset the value.
            m_DragInitializeCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("DragInitializeCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed after notification, so no drag can begin on a disposed
                // command.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region ScreenSettingsCommand Property

        /// <summary>
        /// Gets the <see cref="ScreenSettingsCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ScreenSettingsCommand")]
        public global::System.Windows.Input.ICommand ScreenSettingsCommand
        {
            get
            {
                return m_ScreenSettingsCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ScreenSettingsCommand"/> command property.
        /// </summary>
        private void DestroyScreenSettingsCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_ScreenSettingsCommand;

            // Reset the value.
            m_ScreenSettingsCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("ScreenSettingsCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region ReportSelectedCommand Property

        /// <summary>
        /// Gets the <see cref="ReportSelectedCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ReportSelectedCommand")]
        public global::System.Windows.Input.ICommand ReportSelectedCommand
        {
            get
            {
                return m_ReportSelectedCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ReportSelectedCommand"/> command property.
        /// </summary>
        private void DestroyReportSelectedCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_ReportSelectedCommand;

            // Reset the value.
            m_ReportSelectedCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("ReportSelectedCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region ReportUsedCommand Property

        /// <summary>
        /// Gets the <see cref="ReportUsedCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ReportUsedCommand")]
        public global::System.Windows.Input.ICommand ReportUsedCommand
        {
            get
            {
                return m_ReportUsedCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ReportUsedCommand"/> command property.
        /// </summary>
        private void DestroyReportUsedCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_ReportUsedCommand;

            // Reset the value.
            m_ReportUsedCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("ReportUsedCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region ReportAllCommand Property

        /// <summary>
        /// Gets the <see cref="ReportAllCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("ReportAllCommand")]
        public global::System.Windows.Input.ICommand ReportAllCommand
        {
            get
            {
                return m_ReportAllCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="ReportAllCommand"/> command property.
        /// </summary>
        private void DestroyReportAllCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_ReportAllCommand;

            // Reset the value.
            m_ReportAllCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("ReportAllCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The cast and null check skip disposal both for commands that are not disposable and
            // for a field that was already null.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region MoveSelectedItemsCommand Property

        /// <summary>
        /// Gets the <see cref="MoveSelectedItemsCommand"/> command.
        /// </summary>
        [global::System.ComponentModel.DisplayName("MoveSelectedItemsCommand")]
        public global::System.Windows.Input.ICommand MoveSelectedItemsCommand
        {
            get
            {
                return m_MoveSelectedItemsCommand;
            }
        }

        /// <summary>
        /// Destroys the <see cref="MoveSelectedItemsCommand"/> command property.
        /// </summary>
        private void DestroyMoveSelectedItemsCommandProperty()
        {
            // Flag the property as being destroyed.
            this.m_InPropertyDestroyer = true;

            // Save the old value.
            global::System.Windows.Input.ICommand oldValue = m_MoveSelectedItemsCommand;

            // Reset the value.
            m_MoveSelectedItemsCommand = null;

            // Raise prior to disposing so view can cleanup any data bindings because having no type on property in view is invalid xaml.
            RaisePropertyChanged("MoveSelectedItemsCommand");

            // Destroy the old value if disposable.
            IDisposable oldDisposableValue = oldValue as IDisposable;
            // The null result of the cast covers a non-disposable command as well as a repeated
            // destroy call.
            if (oldDisposableValue != null)
            {
                // The command is disposed only after listeners were told the property is null.
                oldDisposableValue.Dispose();
            }

            // Keep this view-model alive until all potential listeners are notified.
            global::System.GC.KeepAlive(this);
        }

        #endregion

        #region OnDragInitializeCommand

        /// <summary>
        /// Called after the <see cref="DragInitializeCommand"/> command has been executed.
        /// </summary>
        /// <param name="args">The arguments for the command.</param>
        private void OnDragInitializeCommand(global::ManagedUI.Interop.DragDrop.DragInitializeArgs args)
        {
            // Do not adjust the generated logic.
            global::ManagedUI.Interop.DragDrop.CommandMarshaller.DragInitialize(this, args);
        }

        #endregion
        #region CplaneDimension Enumeration

        /// <summary>
        /// Indicates the Cplane dimmension.
        /// </summary>
        public enum CplaneDimension
        {
            /// <summary>Two dimensional.</summary>
            TwoD = 0,

            /// <summary>Three dimensional.</summary>
            ThreeD = 1
        }
        #endregion
    }
}
