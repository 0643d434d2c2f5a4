/*
 * Allocates, fills and tears down the native records behind the managed handles, all in zeroed
 * native memory from @new. A model record takes one AddRef on its interface pointer. An observer
 * record points at a 16-byte block that takes its own model reference, pins the sink with a
 * GCHandle and registers it. A wrapping record owns a block whose first slot pins a callback.
 * Teardown reverses the building order, and the record's slot is cleared before anything is
 * released. The typed Reset, Destroy, Construct and Copy members are entry points by record
 * layout, each forwarding to one general routine here.
 */
using System;
using System.Runtime.InteropServices;
using CncHost;
using ManagedUI.Interop;

/// <summary>
/// The native side of the handles: operator new and delete, and the records they own. A model record
/// holds the model's interface pointer and one reference on it; an observer record points at a native
/// observer block ([0] the observed model, with a reference; [8] the GCHandle of the sink registered
/// with it); a wrapping record points at a block whose first slot is the GCHandle of the wrapped
/// callback. Every reset is a no-op on a cleared or null record.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Zeroed memory leaves a new record's first slot null, so resetting a record that was never
    /// attached does nothing.
    /// </summary>
    internal static unsafe void* @new(ulong size) {return NativeMemory.AllocZeroed((nuint)size);}
    /// <summary>
    /// The size is accepted but not used: NativeMemory.Free returns the block whatever its size,
    /// and does nothing on null.
    /// </summary>
    internal static unsafe void delete(void* block, ulong size) {NativeMemory.Free(block);}

    /// <summary>
    /// A null model is stored without taking a reference, and ResetModel later skips that record;
    /// otherwise the record owns exactly one reference.
    /// </summary>
    internal static unsafe T* AttachModel<T>(T* self, void* model) where T : unmanaged {*(void**)self = model; if (model != null) HostObject.AddRef(model); return self;}
    /// <summary>
    /// The handle that receives this record owns it and frees it with FreeRecord after resetting
    /// it.
    /// </summary>
    internal static unsafe T* NewModel<T>(void* model) where T : unmanaged {return AttachModel((T*)@new((ulong)sizeof(T)), model);}
    /// <summary>
    /// Gives back the record's one reference and leaves the slot null, so a repeat reset is a
    /// no-op.
    /// </summary>
    internal static unsafe void ResetModel(void* self)
    {
        void* model = self == null ? null : *(void**)self;
        // Both a null record and an empty slot land here; the empty slot covers a record already
        // reset or one built over a null model.
        if (model == null) return;
        *(void**)self = null;
        // The slot is cleared before Release, so a reset reached again while the model is being
        // released finds nothing left to release.
        HostObject.Release(model);
    }
    /// <summary>
    /// Copy-assigns a model record: the new pointer gains a reference before the old one loses its own.
    /// </summary>
    internal static unsafe void CopyModel(void* self, void* other)
    {
        // Assigning a record to itself returns at once and keeps its one reference as it is.
        if (self == other) return;
        // Other keeps its own reference, and self gains a separate one; a null pointer copies
        // across with no reference taken.
        void* model = *(void**)other;
        if (model != null) HostObject.AddRef(model);
        // Drops self's old model. Because the new reference was taken first, a model both records
        // share stays counted: a count of 2 goes to 3 and back to 2, and never reaches zero in
        // between.
        ResetModel(self);
        *(void**)self = model;
    }

    /// <summary>
    /// The model's reference is taken and the sink's handle made before Register runs, so the block
    /// is complete when the sink is put on the model.
    /// </summary>
    internal static unsafe T* AttachObserver<T>(T* self, void* model, ModelObserverSink sink) where T : unmanaged
    {
        // Allocated through @new, so both slots start null until they are filled below.
        void** block = (void**)@new(16);
        block[0] = model;
        // This reference belongs to the block and is separate from any handle's. ResetObserver
        // drops it only after the sink is taken off the model.
        HostObject.AddRef(model);
        // Native memory is invisible to the garbage collector, so this GCHandle keeps the sink and
        // its callbacks alive; ResetObserver frees it.
        block[1] = GCHandle.ToIntPtr(GCHandle.Alloc(sink)).ToPointer();
        // true puts the sink on the model; DetachObserver later passes false with the same model.
        sink.Register(HostObject.From(model), true);
        *(void***)self = block;
        return self;
    }
    internal static unsafe T* NewObserver<T>(void* model, ModelObserverSink sink) where T : unmanaged {return AttachObserver((T*)@new((ulong)sizeof(T)), model, sink);}
    /// <summary>
    /// Takes the sink off the model, so no more notices arrive; the block stays until the record is reset.
    /// </summary>
    internal static unsafe void DetachObserver(void* block)
    {
        // A null block, or one whose handle slot is null, has no sink to take off the model.
        if (block == null || ((void**)block)[1] == null) return;
        ((ModelObserverSink)GCHandle.FromIntPtr((IntPtr)((void**)block)[1]).Target).Register(HostObject.From(((void**)block)[0]), false);
    }
    /// <summary>
    /// Teardown order matters. The sink is taken off while its handle and the model are both still
    /// valid; then the handle is freed, the model released and the block deleted.
    /// </summary>
    internal static unsafe void ResetObserver(void* self)
    {
        void** block = self == null ? null : *(void***)self;
        // An empty record, never attached or already reset, returns here.
        if (block == null) return;
        *(void**)self = null;
        // DetachObserver reads the sink through block[1] and the model through block[0], so it
        // must run before either is given back.
        DetachObserver(block);
        // Freed only after detaching, since the detach finds the sink through this handle.
        GCHandle.FromIntPtr((IntPtr)block[1]).Free();
        // Drops the reference AttachObserver took for the block.
        HostObject.Release(block[0]);
        delete(block, 16);
    }

    /// <summary>
    /// A wrapping block of T's size whose first slot keeps the callback alive until it is destroyed.
    /// </summary>
    internal static unsafe T* NewWrapping<T>(object callback) where T : unmanaged
    {
        // Zeroed allocation of T's full size; only the first slot is set here, and the rest stays
        // zero.
        T* block = (T*)@new((ulong)sizeof(T));
        *(IntPtr*)block = GCHandle.ToIntPtr(GCHandle.Alloc(callback));
        return block;
    }
    /// <summary>
    /// Frees only the callback's handle and keeps the block. ResetWrapping deletes the block
    /// afterwards, while the DestroyStorage and DestroyStruct entry points leave the block in
    /// place.
    /// </summary>
    internal static unsafe void DestroyWrapping(void* block)
    {
        // A zero slot means the handle was freed already, so destroying the same block twice does
        // nothing.
        if (block == null || *(IntPtr*)block == IntPtr.Zero) return;
        GCHandle.FromIntPtr(*(IntPtr*)block).Free();
        *(IntPtr*)block = IntPtr.Zero;
    }
    /// <summary>
    /// Stores an already built block in the record without touching its handle; from here the
    /// record owns the block, and ResetWrapping frees both.
    /// </summary>
    internal static unsafe T* HoldWrapping<T>(T* self, void* block) where T : unmanaged {*(void**)self = block; return self;}
    internal static unsafe void ResetWrapping(void* self, ulong size)
    {
        void* block = self == null ? null : *(void**)self;
        if (block == null) return;
        *(void**)self = null;
        // The slot was cleared first, so a repeat reset finds nothing; the callback's handle is
        // freed before the block's memory goes.
        DestroyWrapping(block);
        delete(block, size);
    }

    /// <summary>
    /// Frees a handle's record once: the field is cleared, so a second Dispose finds nothing to free.
    /// </summary>
    internal static unsafe void FreeRecord<T>(ref T* record) where T : unmanaged
    {
        // Null means the record was freed already or was never allocated.
        if (record == null) return;
        delete(record, (ulong)sizeof(T));
        // Because the parameter is a ref, this null lands in the caller's own field.
        record = null;
    }

    /// <summary>
    /// Each typed reset below forwards by what its record holds: observer records go to
    /// ResetObserver and model records to ResetModel.
    /// </summary>
    internal static unsafe void ResetCollectionObserverPointer(NativeLayouts.CollectionObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetEditableOriginHandle(NativeLayouts.NativeEditableOriginRecord* self) {ResetModel(self);}
    internal static unsafe void ResetFileCursor(NativeLayouts.ZipToGoFileCursorRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetFileInfo(NativeLayouts.ZipToGoFileRecord* self) {ResetModel(self);}
    internal static unsafe void ResetMachineGroupHandle(NativeLayouts.NativeMachineGroupRecord* self) {ResetModel(self);}
    internal static unsafe void ResetMachineGroupObserver(NativeLayouts.NativeMachineGroupObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetManagerHandle(NativeLayouts.NativeMachineManagerRecord* self) {ResetModel(self);}
    internal static unsafe void ResetManagerObserver(NativeLayouts.NativeManagerModelObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetObserverPointer(NativeLayouts.RecentFunctionsObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetOperationReferenceObserver(NativeLayouts.NativeCollectionObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetOriginObserver(NativeLayouts.NativeOriginObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetPlaneRotateObserverPointer(NativeLayouts.PlaneRotateObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetPlaneRotatePointer(NativeLayouts.PlaneRotateManagerRecord* self) {ResetModel(self);}
    internal static unsafe void ResetPointer(NativeLayouts.NativeValueObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetRecentFunctionsPointer(NativeLayouts.RecentFunctionsRecord* self) {ResetModel(self);}
    internal static unsafe void ResetToolpathGroupObserver(NativeLayouts.NativeToolpathGroupObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetCursorPositionCollectionObserver(NativeLayouts.AutoCursorPositionCollectionObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetFileMigratorObserver(NativeLayouts.NativeFileMigratorObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetFileMigrator(NativeLayouts.NativeFileMigratorRecord* self) {ResetModel(self);}
    internal static unsafe void ResetOperationReferenceModelObserver(NativeLayouts.OperationReferenceObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetToolpathGroupModelObserver(NativeLayouts.ToolpathGroupObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetValueObserverHandle(NativeLayouts.ValueObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetMachineGroupCollectionObserver(NativeLayouts.MachineGroupCollectionObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetNativeObserverHandle(NativeLayouts.NativeObserverRecord* self) {ResetObserver(self);}
    internal static unsafe void ResetFileTypeOptionReference(NativeLayouts.FileTypeOptionReferenceRecord* self) {ResetModel(self);}
    internal static unsafe void ResetToolpathGroupHandle(NativeLayouts.ToolpathGroupRecord* self) {ResetModel(self);}
    internal static unsafe void ResetOperationReferenceHandle(NativeLayouts.OperationReferenceRecord* self) {ResetModel(self);}

    /// <summary>
    /// These take the observer block rather than the record, and they only take the sink off the
    /// model; the block, its handle and its model reference stay until ResetObserver.
    /// </summary>
    internal static unsafe void DestroyOperationReferenceObserver(NativeOperationReferenceTarget* block) {DetachObserver(block);}
    internal static unsafe void DestroyToolpathGroupObserver(NativeToolpathGroupTarget* block) {DetachObserver(block);}
    internal static unsafe void ReleaseObservedCollection(ObservedCollectionNative* block) {DetachObserver(block);}
    internal static unsafe void ReleaseObserver(ValueCollectionObserver* block) {DetachObserver(block);}
    internal static unsafe void DetachCursorPositionCollectionObserver(NativeCollectionItem* block) {DetachObserver(block);}
    internal static unsafe void DetachValueObserverHandle(NativeModelProxy* block) {DetachObserver(block);}
    internal static unsafe void DetachMachineGroupCollectionObserver(NativeCollectionProxy* block) {DetachObserver(block);}

    /// <summary>
    /// The Construct members store a block in a record and return the record; the record then owns
    /// the block.
    /// </summary>
    internal static unsafe NativeLayouts.NativeToolpathGroupWrapperRecord* ConstructToolpathGroupWrapper(NativeLayouts.NativeToolpathGroupWrapperRecord* self, NativeLayouts.NativeToolpathWrapperTarget* target) {return HoldWrapping(self, target);}
    internal static unsafe NativeLayouts.WrappingRecord* ConstructWrapping(NativeLayouts.WrappingRecord* self, NativeLayouts.NativeBlock* block) {return HoldWrapping(self, block);}
    internal static unsafe NativeLayouts.NativeStructRecord* ConstructNativeStructWrapping(NativeLayouts.NativeStructRecord* self, NativeLayouts.CursorPositionWrappingBlock* target) {return HoldWrapping(self, target);}
    internal static unsafe NativeLayouts.MachineGroupWrappingRecord* ConstructMachineGroupWrapping(NativeLayouts.MachineGroupWrappingRecord* self, NativeWrappedTarget* target) {return HoldWrapping(self, target);}
    internal static unsafe NativeLayouts.OperationCollectionRecord* ConstructOperationCollectionWrapping(NativeLayouts.OperationCollectionRecord* self, NativeLayouts.NativeOperationCollection* target) {return HoldWrapping(self, target);}
    /// <summary>
    /// The 16 and 64 here go to delete, which ignores them, so the block is freed the same way
    /// whatever its size.
    /// </summary>
    internal static unsafe void ResetToolpathGroupWrapper(NativeLayouts.NativeToolpathGroupWrapperRecord* self) {ResetWrapping(self, 16);}
    internal static unsafe void ResetWrappingPointer(NativeLayouts.WrappingRecord* self) {ResetWrapping(self, 64);}
    internal static unsafe void ResetNativeStructWrapping(NativeLayouts.NativeStructRecord* self) {ResetWrapping(self, 64);}
    internal static unsafe void ResetOperationCollectionWrapping(NativeLayouts.OperationCollectionRecord* self) {ResetWrapping(self, 16);}
    internal static unsafe void ResetMachineGroupWrapping(NativeLayouts.MachineGroupWrappingRecord* self) {ResetWrapping(self, 16);}
    /// <summary>
    /// These free the callback's handle inside a block but leave the block's memory to its owner.
    /// </summary>
    internal static unsafe void DestroyStorage(NativeStorage* block) {DestroyWrapping(block);}
    internal static unsafe void DestroyStruct(NativeStruct* block) {DestroyWrapping(block);}
    internal static unsafe void DestroyStruct(NativeLayouts.CursorPositionWrappingView* block) {DestroyWrapping(block);}

    /// <summary>
    /// Plain value copies of the layout's bytes; no reference is taken or dropped for any pointer
    /// they contain.
    /// </summary>
    internal static unsafe void CopyLayout(NativeLayouts.Layout16Block057* self, NativeLayouts.Layout16Block057* _Other) {*self = *_Other;}
    internal static unsafe void CopyLayout(NativeLayouts.Layout16Block085* self, NativeLayouts.Layout16Block085* _Other) {*self = *_Other;}
    internal static unsafe void CopyLayout(NativeLayouts.Layout16Block028* self, NativeLayouts.Layout16Block028* _Other) {*self = *_Other;}
    internal static unsafe void CopyLayout(NativeLayouts.Layout16Block086* self, NativeLayouts.Layout16Block086* _Other) {*self = *_Other;}
    internal static unsafe void CopyLayout(NativeLayouts.Layout16Block029* self, NativeLayouts.Layout16Block029* _Other) {*self = *_Other;}
    /// <summary>
    /// Model pointer records copy through CopyModel instead, so the copy holds its own reference on
    /// the model.
    /// </summary>
    internal static unsafe void CopyModelRecord(NativeLayouts.FileMigratorModelPointer* self, NativeLayouts.FileMigratorModelPointer* _Other) {CopyModel(self, _Other);}
}
