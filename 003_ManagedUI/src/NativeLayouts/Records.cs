// The native records behind the handles and the Module1 helpers: the first slot holds the model's
// interface pointer, the native observer or the wrapped block; the size is the one the code allocates.
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    public unsafe struct Record002 { private void* m_First, m_Second; }
    public unsafe struct Record003 { private void* m_First, m_Second; }
    public unsafe struct Record004 { private void* m_First, m_Second; }
    public unsafe struct Record005 { private void* m_First, m_Second; }
    public unsafe struct Record006 { private void* m_First, m_Second; }
    public unsafe struct Record007 { private void* m_First, m_Second; }
    public unsafe struct Record009 { private void* m_First, m_Second; }
    public unsafe struct Record010 { private void* m_First, m_Second; }
    public unsafe struct Record013 { private void* m_First, m_Second; }
    public unsafe struct Record015 { private void* m_First, m_Second; }
    public unsafe struct Record016 { private void* m_First, m_Second; }
    public unsafe struct Record017 { private void* m_First, m_Second; }
    public unsafe struct Record018 { private void* m_First, m_Second; }
    public unsafe struct Record020 { private void* m_First, m_Second; }
    public unsafe struct Record027 { private void* m_First, m_Second; }
    public unsafe struct Record028 { private void* m_First, m_Second; }
    public unsafe struct Record029 { private void* m_First, m_Second; }
    public unsafe struct Record030 { private void* m_First, m_Second; }
    public unsafe struct Record031 { private void* m_First, m_Second; }
    public unsafe struct Record032 { private void* m_First, m_Second; }
    public unsafe struct Record033 { private void* m_First, m_Second; }
    public unsafe struct Record038 { private void* m_First, m_Second; }
    public unsafe struct Record039 { private void* m_First, m_Second; }
    public unsafe struct Record040 { private void* m_First, m_Second; }
    public unsafe struct Record052 { private void* m_First, m_Second; }
    public unsafe struct Record054 { private void* m_First, m_Second; }
    public unsafe struct Record055 { private void* m_First, m_Second; }
    public unsafe struct Record056 { private void* m_First, m_Second; }
    public unsafe struct Record057 { private void* m_First, m_Second; }
    public unsafe struct Record058 { private void* m_First, m_Second; }
    public unsafe struct Record059 { private void* m_First, m_Second; }
    public unsafe struct Record060 { private void* m_First, m_Second; }
    public unsafe struct Record061 { private void* m_First, m_Second; }
    public unsafe struct Record062 { private void* m_First, m_Second; }
    public unsafe struct Record063 { private void* m_First, m_Second; }
    public unsafe struct Record064 { private void* m_First, m_Second; }
    public unsafe struct Record065 { private void* m_First, m_Second; }
    public unsafe struct Record066 { private void* m_First, m_Second; }
    public unsafe struct Record067 { private void* m_First, m_Second; }
    public unsafe struct Record069 { private void* m_First, m_Second; }
    public unsafe struct Record070 { private void* m_First, m_Second; }
    public unsafe struct Record071 { private void* m_First, m_Second; }
    public unsafe struct Record072 { private void* m_First, m_Second; }
    public unsafe struct Record073 { private void* m_First, m_Second; }
    public unsafe struct Record074 { private void* m_First, m_Second; }
    public unsafe struct Record078 { private void* m_First, m_Second; }
    public unsafe struct Record079 { private void* m_First, m_Second; }
    public unsafe struct Record080 { private void* m_First, m_Second; }
    public unsafe struct Record084 { private void* m_First, m_Second; }
    public unsafe struct Record085 { private void* m_First, m_Second; }
    public unsafe struct Record086 { private void* m_First, m_Second; }
    public unsafe struct Record087 { private void* m_First, m_Second; }
    public unsafe struct Record088 { private void* m_First, m_Second; }
    public unsafe struct Record089 { private void* m_First, m_Second; }
    public unsafe struct Record090 { private void* m_First, m_Second; }
    public unsafe struct Record091 { private void* m_First, m_Second; }
    public unsafe struct Record092 { private void* m_First, m_Second; }
    public unsafe struct Record093 { private void* m_First, m_Second; }
    public unsafe struct Record094 { private void* m_First, m_Second; }
    public unsafe struct Record095 { private void* m_First, m_Second; }
    public unsafe struct Record097 { private void* m_First, m_Second; }
    public unsafe struct Record098 { private void* m_First, m_Second; }
    public unsafe struct Record099 { private void* m_First, m_Second; }
    public unsafe struct Record100 { private void* m_First, m_Second; }
    public unsafe struct Record102 { private void* m_First, m_Second; }
    public unsafe struct Record103 { private void* m_First, m_Second; }
    public unsafe struct Record104 { private void* m_First, m_Second; }
    public unsafe struct Record105 { private void* m_First, m_Second; }
    public unsafe struct Record106 { private void* m_First, m_Second; }
    public unsafe struct Record107 { private void* m_First, m_Second; }
    public unsafe struct Record108 { private void* m_First, m_Second; }
    public unsafe struct Record109 { private void* m_First, m_Second; }
    public unsafe struct Record110 { private void* m_First, m_Second; }
    public unsafe struct Record114 { private void* m_First, m_Second; }
    public unsafe struct Record116 { private void* m_First, m_Second; }
    public unsafe struct Record117 { private void* m_First, m_Second; }
    public unsafe struct Record118 { private void* m_First, m_Second; }
    public unsafe struct Record119 { private void* m_First, m_Second; }
    public unsafe struct Record120 { private void* m_First, m_Second; }
    public unsafe struct Record121 { private void* m_First, m_Second; }
    public unsafe struct Record122 { private void* m_First, m_Second; }
    public unsafe struct Record123 { private void* m_First, m_Second; }
    public unsafe struct Record124 { private void* m_First, m_Second; }
    public unsafe struct Record126 { private void* m_First, m_Second; }
    public unsafe struct Record127 { private void* m_First, m_Second; }
    public unsafe struct Record128 { private void* m_First, m_Second; }
    public unsafe struct Record129 { private void* m_First, m_Second; }
    public unsafe struct Record130 { private void* m_First, m_Second; }
    public unsafe struct Record131 { private void* m_First, m_Second; }
    public unsafe struct Record135 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block011 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block028 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block029 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block057 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block085 { private void* m_First, m_Second; }
    public unsafe struct Layout16Block086 { private void* m_First, m_Second; }
    public unsafe struct Layout24Block096 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block102 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block105 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block106 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block107 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block108 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block109 { private void* m_First, m_Second, m_Third; }
    public unsafe struct Layout24Block111 { private void* m_First, m_Second, m_Third; }
    public unsafe struct NativeBrowserObserver { private void* m_First, m_Second; }
    public unsafe struct NativeBrowserStorage { private void* m_First, m_Second; }
    public unsafe struct NativeCursorObserver { private void* m_First, m_Second; }
    public unsafe struct NativeCursorStorage { private void* m_First, m_Second; }
    public unsafe struct NativeFunctionTableCommand { private void* m_First, m_Second; }
    public unsafe struct NativeOperationCollection { private void* m_First, m_Second; }
    public unsafe struct NativePlanesPanel { private void* m_First, m_Second; }
    public unsafe struct NativeToolpathWrapperTarget { private void* m_First, m_Second; }
    public unsafe struct SizedBlock16A { private void* m_First, m_Second; }
    public unsafe struct SizedBlock16B { private void* m_First, m_Second; }
    public unsafe struct aab { private void* m_First, m_Second; }
    public unsafe struct aaf { private void* m_First, m_Second; }
    public unsafe struct aag { private void* m_First, m_Second; }
    public unsafe struct aah { private void* m_First, m_Second; }
    public unsafe struct aai { private void* m_First, m_Second; }
    public unsafe struct aaj { private void* m_First, m_Second; }
    public unsafe struct aak { private void* m_First, m_Second; }
    public unsafe struct aal { private void* m_First, m_Second; }
    public unsafe struct aam { private void* m_First, m_Second; }
    public unsafe struct aan { private void* m_First, m_Second; }
    public unsafe struct aao { private void* m_First, m_Second; }
    public unsafe struct aap { private void* m_First, m_Second; }
    public unsafe struct acs { private void* m_First, m_Second; }
    public unsafe struct acx { private void* m_First, m_Second; }
    public unsafe struct adb { private void* m_First, m_Second; }
    public unsafe struct adq { private void* m_First, m_Second; }
    public unsafe struct adr { private void* m_First, m_Second; }
    public unsafe struct ads { private void* m_First, m_Second; }
    public unsafe struct adt { private void* m_First, m_Second; }
    public unsafe struct adu { private void* m_First, m_Second; }
    public unsafe struct adv { private void* m_First, m_Second; }
    public unsafe struct adw { private void* m_First, m_Second; }
    public unsafe struct adx { private void* m_First, m_Second; }
    public unsafe struct ady { private void* m_First, m_Second; }
    public unsafe struct aej { private void* m_First, m_Second; }
    public unsafe struct jn { private void* m_First, m_Second; }
    public unsafe struct jp { private void* m_First, m_Second; }
    public unsafe struct ww { private void* m_First, m_Second; }
    public unsafe struct yd { private void* m_First, m_Second; }
    [StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct zh { private void* m_First; }
    public unsafe struct zk { private void* m_First, m_Second; }
    public unsafe struct zp { private void* m_First, m_Second; }
    public unsafe struct zr { private void* m_First, m_Second; }
    public unsafe struct zt { private void* m_First, m_Second; }
    public unsafe struct zv { private void* m_First, m_Second; }
    public unsafe struct zx { private void* m_First, m_Second; }
    public unsafe struct zz { private void* m_First, m_Second; }
}

namespace ManagedUI.Interop
{
    public unsafe struct NativeCollectionItem { private void* m_First, m_Second; }
    public unsafe struct NativeObserverHandle { private void* m_First, m_Second; }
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
    public sealed class ack { }
    public sealed class acn { }
}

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
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct NativeStorage { private void* m_First; }
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct NativeStruct { private void* m_First; }
public unsafe struct NativeCommandBlock { private void* m_First; }
public unsafe struct NativeCursorBlock { private void* m_First; }
public unsafe struct NativeLayoutBlock { private void* m_First; }
public unsafe struct NativeMarkerBlock { private void* m_First; }
public unsafe struct NativeSlotBlock { private void* m_First; }
internal static class ah { internal struct __clr_placement_new_t { } }
internal static class al { internal struct __clr_placement_new_t { } }
