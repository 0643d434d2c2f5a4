// Stands in for the CAD host: the host's native model interfaces. The program only holds them as
// pointers; each points at a native object made by HostObject, whose state HostObject.From reads.
namespace Cnc
{
    public struct IFunctionTableCommand { }
}

namespace Cnc.GraphicsOverlay.Observable
{
    public struct IPlanesManagerOverlayPanel { }
}

namespace Cnc.LevelsManager.Observable
{
    public struct ILevelsManager { }
    public struct IFilterPopup { }
    public struct ISortPopup
    {
        public struct IEditableSortDirection { }
    }
}

namespace Cnc.PlanesManager.Observable
{
    public struct IPlanesManager { }
    public struct IPlaneRotateIncrementalManager { }
    public struct IFilterPopup { }
    public struct ISortPopup
    {
        public struct IEditableSortDirection { }
    }
}

namespace Cnc.Planes.Observable
{
    public struct IGroupReference { }
    public struct IGroupTreeItem { }
    public struct IPlaneReference { }
    public struct IPlaneTreeItem { }
}

public struct IObservableModelProxy { }
public struct IEditableValue { }
public struct IGraphicsOverlayManager { }
public struct IGraphicsOverlayQuickMaskPanel { }
public struct IAutoCursorPositionOverride { }
public struct IGviewOverlayPanel { }
public struct IEditableAutoCursorPosition { }
public struct IEditableAutoCursorPositionCollection { }
public struct ISplashScreenManager { }
public struct IFileMigrator { }
public struct IFileMigratorProxy { }
public struct IMigrationFolderInfo { }
public struct IMigratableFileTypeOption { }
public struct IMigratableFileTypeOptionCollection { }
public struct IMigratableVersionOption { }
public struct IMigratableVersionOptionCollection { }
public struct IMyDorririaManager { }
public struct IMyDorririaUser { }
public struct IProductFeedbackBrowserManager { }
public struct IRecentFunctionsManager { }
public struct IRecentFunctionsCollection { }
public struct IToolpathDefaultsManager
{
    public struct IEditableDefaultsOrigin { }
}
public struct IToolpathDefaultsMachineGroup { }
public struct IToolpathDefaultsMachineGroupCollection { }
public struct IToolpathDefaultsToolpathGroup { }
public struct IToolpathDefaultsToolpathGroupCollection { }
public struct IToolpathDefaultsOperationReference { }
public struct IToolpathDefaultsOperationReferenceCollection { }
public struct IZipToGoWizardManager
{
    public struct IEditableFileExtractMode { }
}
public struct IZipToGoFileInfo { }
public struct IZipToGoFileInfoCollection { }
public struct IZipToGoFolderInfo { }
public struct IZipToGoFileTypeOptionReference { }
public struct IZipToGoFileTypeOptionReferenceCollection { }
public struct IZipToGoMachineGroupOptionReferenceCollection { }
