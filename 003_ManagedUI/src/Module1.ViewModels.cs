using System;

using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The slot holds a GCHandle stored as a 64-bit integer. A zero slot, such as one left by
    /// FreeAdeHandle, makes the IntPtr-to-GCHandle conversion throw InvalidOperationException. A
    /// target of another type throws InvalidCastException, and a null target comes back as null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeBackedViewModel ReadAchFromHandle(NativeLayoutBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.NativeBackedViewModel)handle.Target;}
    /// <summary>
    /// Same lookup as ReadAchFromHandle, with the same failures on a zero slot or a target of
    /// another type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeBackedViewModel ReadAchHandleTarget(NativeLayoutBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.NativeBackedViewModel)handle.Target;}
    /// <summary>
    /// Changes what the existing handle refers to instead of allocating a new one, so native code
    /// holding the same handle value resolves to the new view model. The slot must already hold a
    /// live handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeLayoutBlock* SetAchHandleTarget(NativeLayoutBlock* self, ManagedUI.Interop.NativeBackedViewModel value) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; handle.Target = value; return self;}
    /// <summary>
    /// Allocates a normal, strong handle, so the view model stays alive until FreeAdeHandle runs,
    /// however long native code keeps the slot. Any handle already in the slot is overwritten, not
    /// freed, so the slot should be empty first.
    /// </summary>
    internal static unsafe NativeLayoutBlock* AllocateAdeHandle(NativeLayoutBlock* self, ManagedUI.Interop.NativeBackedViewModel value) {System.IntPtr handlePtr = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc((object)value)); *((void**)self) = handlePtr.ToPointer(); return self;}
    /// <summary>
    /// Reads the handle from the first eight bytes. It throws on a zero slot or on a target that is
    /// not a MigratableFileTypeViewModelBase.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.MigratableFileTypeViewModelBase ReadCcFromHandle(NativeCommandBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.MigratableFileTypeViewModelBase)handle.Target;}
    /// <summary>
    /// Same lookup and the same failures as ReadCcFromHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.MigratableFileTypeViewModelBase ReadCcHandleTarget(NativeCommandBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.MigratableFileTypeViewModelBase)handle.Target;}
}
