// The native records behind the handles and the Module1 helpers: the first slot holds the model's
// interface pointer, the native observer or the wrapped block; the size is the one the code allocates.
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// Each record has two private pointer fields and no members. It can be copied, addressed with
    /// &amp;, passed by pointer or measured with sizeof. No C# member reads or writes either slot,
    /// so its contents are reached only through a pointer to the struct. sizeof follows the process
    /// pointer width: 16 bytes in a 64-bit process and 8 in a 32-bit one. The unsafe modifier is
    /// required because the fields are pointer types.
    /// </summary>
    public unsafe struct FilterPopupRecord { private void* m_First, m_Second; }
    public unsafe struct NativeLevelsManagerRecord { private void* m_First, m_Second; }
    /// <summary>
    /// Several of these records have the same layout, but each is its own struct. So the compiler
    /// rejects a SortDirectionRecord* where a SortPopupRecord* is expected, and moving between them
    /// needs an explicit pointer cast, which changes no bytes.
    /// </summary>
    public unsafe struct SortDirectionRecord { private void* m_First, m_Second; }
    public unsafe struct SortPopupRecord { private void* m_First, m_Second; }
    /// <summary>
    /// The numbered records are used by their names as they stand and share the two-slot shape of
    /// the named ones. Because the size is the one allocated, adding or removing a field here
    /// changes sizeof and so changes the block size.
    /// </summary>
    public unsafe struct Record006 { private void* m_First, m_Second; }
    public unsafe struct Record007 { private void* m_First, m_Second; }
    public unsafe struct Record009 { private void* m_First, m_Second; }
    public unsafe struct Record010 { private void* m_First, m_Second; }
    /// <summary>
    /// The Planes records repeat the filter popup, sort direction and sort popup set with the same
    /// two-slot layout. A Planes record and its plain counterpart have equal size but stay distinct
    /// pointer types.
    /// </summary>
    public unsafe struct PlanesFilterPopupRecord { private void* m_First, m_Second; }
    public unsafe struct PlaneRotateManagerRecord { private void* m_First, m_Second; }
    public unsafe struct NativePlanesManagerRecord { private void* m_First, m_Second; }
    public unsafe struct PlanesSortDirectionRecord { private void* m_First, m_Second; }
    public unsafe struct PlanesSortPopupRecord { private void* m_First, m_Second; }
    public unsafe struct Record020 { private void* m_First, m_Second; }
    /// <summary>
    /// NativeFileMigratorRecord and the migration records below it have the same layout as
    /// FileMigratorPointer and MigrationFolderInfoPointer further down. Those are still separate
    /// types, so one cannot stand in for another without a cast.
    /// </summary>
    public unsafe struct NativeFileMigratorRecord { private void* m_First, m_Second; }
    public unsafe struct GraphicsOverlayManagerRecord { private void* m_First, m_Second; }
    public unsafe struct QuickMaskPanelRecord { private void* m_First, m_Second; }
    public unsafe struct NativeGviewOverlayPanelRecord { private void* m_First, m_Second; }
    public unsafe struct Record031 { private void* m_First, m_Second; }
    public unsafe struct MigratableVersionRecord { private void* m_First, m_Second; }
    public unsafe struct MigrationFolderInfoRecord { private void* m_First, m_Second; }
    public unsafe struct NativeManagerModelRecord { private void* m_First, m_Second; }
    public unsafe struct NativeUserModelRecord { private void* m_First, m_Second; }
    public unsafe struct Record040 { private void* m_First, m_Second; }
    public unsafe struct RecentFunctionsRecord { private void* m_First, m_Second; }
    /// <summary>
    /// The value records use the same two pointers at offsets 0 and pointer width, so code written
    /// against one value record's layout reads the same offsets in the others.
    /// </summary>
    public unsafe struct AutoCursorPositionValueRecord { private void* m_First, m_Second; }
    public unsafe struct SortDirectionValueRecord { private void* m_First, m_Second; }
    public unsafe struct PlanesSortDirectionValueRecord { private void* m_First, m_Second; }
    public unsafe struct DefaultsOriginValueRecord { private void* m_First, m_Second; }
    public unsafe struct FileExtractModeValueRecord { private void* m_First, m_Second; }
    public unsafe struct SplashScreenManagerRecord { private void* m_First, m_Second; }
    public unsafe struct NativeMachineGroupRecord { private void* m_First, m_Second; }
    public unsafe struct NativeEditableOriginRecord { private void* m_First, m_Second; }
    public unsafe struct NativeMachineManagerRecord { private void* m_First, m_Second; }
    public unsafe struct OperationReferenceRecord { private void* m_First, m_Second; }
    public unsafe struct ToolpathGroupRecord { private void* m_First, m_Second; }
    public unsafe struct ZipToGoFileRecord { private void* m_First, m_Second; }
    public unsafe struct FileTypeOptionReferenceRecord { private void* m_First, m_Second; }
    public unsafe struct NativeFolderInfoRecord { private void* m_First, m_Second; }
    public unsafe struct NativeEditableExtractModeRecord { private void* m_First, m_Second; }
    public unsafe struct NativeWizardManagerRecord { private void* m_First, m_Second; }
    /// <summary>
    /// The observer records keep the handle records' shape. Allocating one by sizeof gives the same
    /// block size as a model record: 16 bytes in a 64-bit process.
    /// </summary>
    public unsafe struct CollectionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct AutoCursorPositionCollectionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct Record073 { private void* m_First, m_Second; }
    public unsafe struct Record074 { private void* m_First, m_Second; }
    public unsafe struct MachineGroupCollectionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeCollectionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeToolpathGroupObserverRecord { private void* m_First, m_Second; }
    public unsafe struct CollectionValuesObserverRecord { private void* m_First, m_Second; }
    public unsafe struct SortDirectionValuesObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeValuesObserverRecord { private void* m_First, m_Second; }
    public unsafe struct ValueObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeValueObserverRecord { private void* m_First, m_Second; }
    public unsafe struct PlanesObserverRecord { private void* m_First, m_Second; }
    public unsafe struct FunctionTableCommandObserverRecord { private void* m_First, m_Second; }
    public unsafe struct FilterModelObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeStateObserverRecord { private void* m_First, m_Second; }
    public unsafe struct SortDirectionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct SortModelObserverRecord { private void* m_First, m_Second; }
    public unsafe struct PlanesFilterPopupObserverRecord { private void* m_First, m_Second; }
    public unsafe struct PlaneRotateObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativePlanesManagerObserverRecord { private void* m_First, m_Second; }
    public unsafe struct PlanesSortDirectionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct PlanesSortPopupObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeFileMigratorObserverRecord { private void* m_First, m_Second; }
    public unsafe struct GraphicsObserverRecord { private void* m_First, m_Second; }
    public unsafe struct QuickMaskPanelObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeGviewOverlayPanelObserverRecord { private void* m_First, m_Second; }
    public unsafe struct MigratableFileTypeOptionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct MigratableVersionObserverRecord { private void* m_First, m_Second; }
    public unsafe struct MigrationFolderObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeManagerObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeUserObserverRecord { private void* m_First, m_Second; }
    public unsafe struct RecentFunctionsObserverRecord { private void* m_First, m_Second; }
    public unsafe struct SplashScreenManagerObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeMachineGroupObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeOriginObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeManagerModelObserverRecord { private void* m_First, m_Second; }
    public unsafe struct OperationReferenceObserverRecord { private void* m_First, m_Second; }
    public unsafe struct ToolpathGroupObserverRecord { private void* m_First, m_Second; }
    public unsafe struct ZipToGoFileCursorRecord { private void* m_First, m_Second; }
    public unsafe struct NativeObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeFolderObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeExtractModeObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeWizardObserverRecord { private void* m_First, m_Second; }
    public unsafe struct NativeStructRecord { private void* m_First, m_Second; }
    public unsafe struct WrappingRecord { private void* m_First, m_Second; }
    public unsafe struct Record130 { private void* m_First, m_Second; }
    public unsafe struct Record131 { private void* m_First, m_Second; }
    public unsafe struct MachineGroupWrappingRecord { private void* m_First, m_Second; }
    /// <summary>
    /// The 16 in these names matches sizeof only in a 64-bit process, where there are two 8-byte
    /// pointers. A 32-bit process gives 8.
    /// </summary>
    public unsafe struct Layout16Block011 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block028 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block029 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block057 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block085 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block086 { private void* m_First, m_Second; }
    /// <summary>
    /// These blocks have three pointer slots, so sizeof is 3 × 8 = 24 in a 64-bit process and 3 × 4
    /// = 12 in a 32-bit one. Sequential layout, the C# default for structs, puts m_First at offset
    /// 0, m_Second at 8 and m_Third at 16 on 64-bit, with no padding because every field has the
    /// same alignment.
    /// </summary>
    public unsafe struct Layout24Block096 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block102 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block105 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block106 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block107 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block108 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block109 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block111 { private void* m_First, m_Second, m_Third; }
    /// <summary>
    /// These Native types drop the Record suffix but keep the two-pointer layout, so their sizeof
    /// and field offsets match the records above.
    /// </summary>
    public unsafe struct NativeBrowserObserver { private void* m_First, m_Second; }
    public unsafe struct NativeBrowserStorage { private void* m_First, m_Second; }
    public unsafe struct NativeCursorObserver { private void* m_First, m_Second; }
    public unsafe struct NativeCursorStorage { private void* m_First, m_Second; }
    public unsafe struct NativeFunctionTableCommand { private void* m_First, m_Second; }
    public unsafe struct NativeOperationCollection { private void* m_First, m_Second; }
    public unsafe struct NativePlanesPanel { private void* m_First, m_Second; }
    public unsafe struct NativeToolpathWrapperTarget { private void* m_First, m_Second; }
    public unsafe struct OperationCollectionRecord { private void* m_First, m_Second; }
    public unsafe struct NativeToolpathGroupWrapperRecord { private void* m_First, m_Second; }
    /// <summary>
    /// Types named Pointer are two-slot structs, not pointers themselves. A pointer to one is
    /// written GviewOverlayPanelPointer*, and passing the struct by value copies both slots rather
    /// than sharing them.
    /// </summary>
    public unsafe struct GviewOverlayPanelPointer { private void* m_First, m_Second; }
    public unsafe struct aaf { private void* m_First, m_Second; }
    public unsafe struct CursorPositionWrappingHolder { private void* m_First, m_Second; }
    public unsafe struct aah { private void* m_First, m_Second; }
    public unsafe struct aai { private void* m_First, m_Second; }
    public unsafe struct aaj { private void* m_First, m_Second; }
    public unsafe struct aak { private void* m_First, m_Second; }
    public unsafe struct aal { private void* m_First, m_Second; }
    public unsafe struct aam { private void* m_First, m_Second; }
    public unsafe struct aan { private void* m_First, m_Second; }
    public unsafe struct NativeCollectionItemHolder { private void* m_First, m_Second; }
    public unsafe struct aap { private void* m_First, m_Second; }
    public unsafe struct acs { private void* m_First, m_Second; }
    public unsafe struct acx { private void* m_First, m_Second; }
    public unsafe struct FileMigratorModelPointer { private void* m_First, m_Second; }
    public unsafe struct FileMigratorPointer { private void* m_First, m_Second; }
    public unsafe struct adr { private void* m_First, m_Second; }
    public unsafe struct ads { private void* m_First, m_Second; }
    public unsafe struct NativeMigratableFileTypeOptionRecord { private void* m_First, m_Second; }
    public unsafe struct MigratableVersionOptionPointer { private void* m_First, m_Second; }
    public unsafe struct adv { private void* m_First, m_Second; }
    public unsafe struct adw { private void* m_First, m_Second; }
    public unsafe struct adx { private void* m_First, m_Second; }
    public unsafe struct ady { private void* m_First, m_Second; }
    public unsafe struct MigrationFolderInfoPointer { private void* m_First, m_Second; }
    public unsafe struct GroupReferencePointer { private void* m_First, m_Second; }
    public unsafe struct PlaneReferencePointer { private void* m_First, m_Second; }
    public unsafe struct PlaneTreeItemPointer { private void* m_First, m_Second; }
    public unsafe struct GroupTreeItemPointer { private void* m_First, m_Second; }
    /// <summary>
    /// StructLayout Size = 64 sets a minimum size. The one field takes 8 bytes in a 64-bit process,
    /// and the remaining 56 bytes carry no field, yet sizeof still reports 64, so allocating by
    /// sizeof reserves the whole block. Bytes past m_First are reachable only by pointer arithmetic
    /// from the struct's address. Size can enlarge a struct but never shrink it below its fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct CursorPositionWrappingView { private void* m_First; }
    public unsafe struct zk { private void* m_First, m_Second; }
    public unsafe struct GraphicsOverlayManagerPointer { private void* m_First, m_Second; }
    public unsafe struct PlanesManagerOverlayPanelPointer { private void* m_First, m_Second; }
    public unsafe struct PlanesManagerPointer { private void* m_First, m_Second; }
    public unsafe struct SortPopupPointer { private void* m_First, m_Second; }
    public unsafe struct EditableSortDirectionPointer { private void* m_First, m_Second; }
    public unsafe struct FilterPopupPointer { private void* m_First, m_Second; }
}

namespace ManagedUI.Interop
{
    /// <summary>
    /// The Interop types use the same two-pointer layout as the NativeLayouts ones, so sizes match
    /// across the two namespaces. Code must still name them through ManagedUI.Interop.
    /// </summary>
    public unsafe struct NativeCollectionItem { private void* m_First, m_Second; }
    public unsafe struct ValueObserverNative { private void* m_First, m_Second; }
    public unsafe struct NativeOperationReferenceTarget { private void* m_First, m_Second; }
    public unsafe struct NativeToolpathGroupTarget { private void* m_First, m_Second; }
    public unsafe struct ObservedCollectionNative { private void* m_First, m_Second; }
    public unsafe struct ObservedTarget { private void* m_First, m_Second; }
    public unsafe struct ValuesObserverNative { private void* m_First, m_Second; }
    public unsafe struct aca { private void* m_First, m_Second; }
    public unsafe struct acb { private void* m_First, m_Second; }
    public unsafe struct acc { private void* m_First, m_Second; }
    public unsafe struct acd { private void* m_First, m_Second; }
    public unsafe struct ace { private void* m_First, m_Second; }
    public unsafe struct acq { private void* m_First, m_Second; }
    public unsafe struct acu { private void* m_First, m_Second; }
    public unsafe struct acz { private void* m_First, m_Second; }
    public unsafe struct vs { private void* m_First, m_Second; }
    public unsafe struct vu { private void* m_First, m_Second; }
    public unsafe struct wf { private void* m_First, m_Second; }
    /// <summary>
    /// ack and acn are empty sealed classes, not structs. As reference types they cannot be
    /// measured with sizeof or used as pointer targets, and sealed stops any class from deriving
    /// from them. Their only constructor is the implicit parameterless one.
    /// </summary>
    public sealed class ack { }
    public sealed class acn { }
}

/// <summary>
/// These types are declared outside any namespace, so they sit in the global namespace. They can be
/// named as global::NativeCollectionProxy where a namespaced type of the same name would otherwise
/// hide them.
/// </summary>
public unsafe struct NativeCollectionProxy { private void* m_First, m_Second; }
public unsafe struct NativeModelProxy { private void* m_First, m_Second; }
public unsafe struct NativeWrappedTarget { private void* m_First, m_Second; }
public unsafe struct NativeTokenBlock { private void* m_First, m_Second; }
public unsafe struct ValueCollectionObserver { private void* m_First, m_Second; }
public unsafe struct NativeCursorPositionCollection { private void* m_First, m_Second; }
public unsafe struct NativeFileInfoCollection { private void* m_First, m_Second; }
public unsafe struct NativeFileTypeOptionReferenceCollection { private void* m_First, m_Second; }
public unsafe struct NativeFileTypeOptions { private void* m_First, m_Second; }
public unsafe struct NativeMachineGroupCollection { private void* m_First, m_Second; }
public unsafe struct NativeMachineGroupOptionReferenceCollection { private void* m_First, m_Second; }
public unsafe struct NativeOperationReferenceCollection { private void* m_First, m_Second; }
public unsafe struct NativeToolpathGroupCollection { private void* m_First, m_Second; }
public unsafe struct NativeVersionOptions { private void* m_First, m_Second; }
public unsafe struct RecentFunctionsCollectionNative { private void* m_First, m_Second; }
/// <summary>
/// The same rule applies as for CursorPositionWrappingView. sizeof is 64 in both 64-bit and 32-bit
/// processes, because Size sets the total and the single pointer fills only its first 8 or 4 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct NativeStorage { private void* m_First; }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct NativeStruct { private void* m_First; }
/// <summary>
/// Without a StructLayout Size, these one-field blocks are exactly one pointer wide: 8 bytes in a
/// 64-bit process and 4 in a 32-bit one. That is an eighth or a sixteenth of the 64-byte
/// NativeStorage block.
/// </summary>
public unsafe struct NativeCommandBlock { private void* m_First; }
public unsafe struct NativeCursorBlock { private void* m_First; }
public unsafe struct NativeLayoutBlock { private void* m_First; }
public unsafe struct NativeMarkerBlock { private void* m_First; }
public unsafe struct NativeSlotBlock { private void* m_First; }
internal static class ah { internal struct __clr_placement_new_t { } }
internal static class al { internal struct __clr_placement_new_t { } }
