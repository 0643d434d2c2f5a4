using System;

using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Same strong-handle pattern for an AutoCursorPositionCollection. The collection stays alive
    /// until its handle is freed, and a handle already in the slot is overwritten without being
    /// freed.
    /// </summary>
    internal static unsafe NativeSlotBlock* AllocateGcHandleVj(NativeSlotBlock* self, ManagedUI.Interop.AutoCursorPositionCollection value) {System.IntPtr handlePtr = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc((object)value)); *((void**)self) = handlePtr.ToPointer(); return self;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel> PassSbViewModelFactory(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel> _Arg) {return _Arg;}
    /// <summary>
    /// Returns true for every argument, null included.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsValidViewModelFactory(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel> _Arg) {return true;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointer(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Val) {return _Val;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointerAlt(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Arg) {return _Arg;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointerB(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Arg) {return _Arg;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointerC(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Arg) {return _Arg;}
}
