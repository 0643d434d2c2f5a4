/*
 * Gives native-layout records a set of pointer-level operations. In many records the first eight
 * bytes hold a single pointer, and the methods read it, overwrite it, swap it between two slots,
 * test it against zero or compare it between two records. A second group keeps managed objects
 * reachable from native memory by storing a GCHandle in a slot, always in the same order per slot:
 * an Allocate call stores a strong handle, Read or Set calls resolve or retarget it, and a Free
 * call releases it and zeroes the slot. Native memory is freed in only three methods: two
 * CursorPositionWrapping methods, which run DestroyStruct before handing 64 bytes to delete, and
 * ReleaseAap, which deletes 16 bytes. The remaining members return their argument unchanged, do
 * nothing, or forward a copy to CopyLayout or CopyModelRecord through a reinterpreted view of the
 * record.
 */
using System;

using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the same address without reading the record, so the result is null exactly when the
    /// argument is null. The Record020 and zk overloads below behave the same way.
    /// </summary>
    internal static unsafe NativeLayouts.PlanesSortDirectionValueRecord* ReturnSame(NativeLayouts.PlanesSortDirectionValueRecord* _Arg) {return _Arg;}
    /// <summary>
    /// True when the record's first 64-bit word is zero, meaning it holds no pointer. This is the
    /// inverse of the HasValue overloads further down. _Left itself must point to readable memory,
    /// because it is dereferenced. Only the second argument's type matters for choosing this
    /// overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(NativeLayouts.PlanesSortDirectionValueRecord* _Left, void* unused) {return *((long*)_Left)==0;}
    internal static unsafe NativeLayouts.Record020* ReturnSame(NativeLayouts.Record020* _Arg) {return _Arg;}
    /// <summary>
    /// Exchanges the two slots through a temporary. For example, if *_Left is A and *_Right is B,
    /// afterwards *_Left is B and *_Right is A. Passing the same slot twice leaves it as it was.
    /// Both arguments must point to valid slots. The Swap methods that follow use the same three
    /// steps.
    /// </summary>
    internal static unsafe void SwapAcaPointers(ManagedUI.Interop.aca** _Left, ManagedUI.Interop.aca** _Right) {ManagedUI.Interop.aca* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAcbPointers(ManagedUI.Interop.acb** _Left, ManagedUI.Interop.acb** _Right) {ManagedUI.Interop.acb* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAccPointers(ManagedUI.Interop.acc** _Left, ManagedUI.Interop.acc** _Right) {ManagedUI.Interop.acc* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapVsPointers(ManagedUI.Interop.vs** _Left, ManagedUI.Interop.vs** _Right) {ManagedUI.Interop.vs* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapVuPointers(ManagedUI.Interop.vu** _Left, ManagedUI.Interop.vu** _Right) {ManagedUI.Interop.vu* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAcdPointers(ManagedUI.Interop.acd** _Left, ManagedUI.Interop.acd** _Right) {ManagedUI.Interop.acd* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAcePointers(ManagedUI.Interop.ace** _Left, ManagedUI.Interop.ace** _Right) {ManagedUI.Interop.ace* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapWfPointers(ManagedUI.Interop.wf** _Left, ManagedUI.Interop.wf** _Right) {ManagedUI.Interop.wf* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    /// <summary>
    /// Only the addresses move. Neither block is destroyed or freed, so any later
    /// DisposeCursorPositionWrappingHolder on a slot frees whichever block that slot holds after
    /// the swap.
    /// </summary>
    internal static unsafe void SwapCursorPositionWrappingBlockPointers(NativeLayouts.CursorPositionWrappingBlock** _Left, NativeLayouts.CursorPositionWrappingBlock** _Right) {NativeLayouts.CursorPositionWrappingBlock* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapNativeCollectionItemPointers(ManagedUI.Interop.NativeCollectionItem** _Left, ManagedUI.Interop.NativeCollectionItem** _Right) {ManagedUI.Interop.NativeCollectionItem* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapEditableSortDirectionPointers(Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection** _Left, Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection** _Right) {Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapGraphicsOverlayManagerPointers(IGraphicsOverlayManager** _Left, IGraphicsOverlayManager** _Right) {IGraphicsOverlayManager* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapPlanesManagerOverlayPanelPointers(Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel** _Left, Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel** _Right) {Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapPlanesManagerPointers(Cnc.PlanesManager.Observable.IPlanesManager** _Left, Cnc.PlanesManager.Observable.IPlanesManager** _Right) {Cnc.PlanesManager.Observable.IPlanesManager* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapSortPopupPointers(Cnc.PlanesManager.Observable.ISortPopup** _Left, Cnc.PlanesManager.Observable.ISortPopup** _Right) {Cnc.PlanesManager.Observable.ISortPopup* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapFilterPopupPointers(Cnc.PlanesManager.Observable.IFilterPopup** _Left, Cnc.PlanesManager.Observable.IFilterPopup** _Right) {Cnc.PlanesManager.Observable.IFilterPopup* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapGviewOverlayPanelPointers(IGviewOverlayPanel** _Left, IGviewOverlayPanel** _Right) {IGviewOverlayPanel* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    /// <summary>
    /// Writes the interface pointer into the first eight bytes of the record and returns self, so
    /// the call can be chained. The previous pointer in the slot is overwritten, and nothing is
    /// released for it. The Assign methods below follow the same pattern.
    /// </summary>
    internal static unsafe NativeLayouts.GraphicsOverlayManagerPointer* AssignGraphicsOverlayManager(NativeLayouts.GraphicsOverlayManagerPointer* self, IGraphicsOverlayManager* _Ptr_) {*((IGraphicsOverlayManager**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.PlanesManagerOverlayPanelPointer* AssignPlanesManagerOverlayPanel(NativeLayouts.PlanesManagerOverlayPanelPointer* self, Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel* _Ptr_) {*((Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.PlanesManagerPointer* AssignPlanesManager(NativeLayouts.PlanesManagerPointer* self, Cnc.PlanesManager.Observable.IPlanesManager* _Ptr_) {*((Cnc.PlanesManager.Observable.IPlanesManager**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.SortPopupPointer* AssignSortPopup(NativeLayouts.SortPopupPointer* self, Cnc.PlanesManager.Observable.ISortPopup* _Ptr_) {*((Cnc.PlanesManager.Observable.ISortPopup**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.EditableSortDirectionPointer* AssignEditableSortDirection(NativeLayouts.EditableSortDirectionPointer* self, Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* _Ptr_) {*((Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.FilterPopupPointer* AssignFilterPopup(NativeLayouts.FilterPopupPointer* self, Cnc.PlanesManager.Observable.IFilterPopup* _Ptr_) {*((Cnc.PlanesManager.Observable.IFilterPopup**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.GviewOverlayPanelPointer* AssignGviewOverlayPanel(NativeLayouts.GviewOverlayPanelPointer* self, IGviewOverlayPanel* _Ptr_) {*((IGviewOverlayPanel**)self) = _Ptr_; return self;}
    /// <summary>
    /// Reads the first pointer-sized word of the layout as a NativeTokenBlock pointer, with no null
    /// check. A zero word comes back as null.
    /// </summary>
    internal static unsafe NativeTokenBlock* ReadPointerYw(NativeLayouts.Layout16Block011* self) {return *((NativeTokenBlock**)self);}
    /// <summary>
    /// True when the first 64-bit word is nonzero. A word of 0 gives false, and any other value
    /// gives true, whether or not it is a usable address. The HasValue overloads that follow differ
    /// only in the record type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.PlanesSortDirectionRecord* self) {return *((long*)self)!=0;}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.QuickMaskPanelRecord* self) {return *((long*)self)!=0;}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativePlanesPanel* self) {return *((long*)self)!=0;}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.Record009* self) {return *((long*)self)!=0;}
    /// <summary>
    /// Returns the stored pointer as is, so an empty record yields null and the caller must check
    /// before use.
    /// </summary>
    internal static unsafe Cnc.Planes.Observable.IPlaneReference* ReadPlaneReference(NativeLayouts.PlaneReferencePointer* self) {return *((Cnc.Planes.Observable.IPlaneReference**)self);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativePlanesManagerRecord* self) {return *((long*)self)!=0;}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.PlanesSortPopupRecord* self) {return *((long*)self)!=0;}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.PlanesFilterPopupRecord* self) {return *((long*)self)!=0;}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.Record006* self) {return *((long*)self)!=0;}
    /// <summary>
    /// Same single read as ReadPlaneReference, typed as an IGroupReference pointer.
    /// </summary>
    internal static unsafe Cnc.Planes.Observable.IGroupReference* ReadGroupReference(NativeLayouts.GroupReferencePointer* self) {return *((Cnc.Planes.Observable.IGroupReference**)self);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.Record010* self) {return *((long*)self)!=0;}
    /// <summary>
    /// Reads the first word as an IPlaneTreeItem pointer. ReadGroupTreeItem below does the same for
    /// IGroupTreeItem.
    /// </summary>
    internal static unsafe Cnc.Planes.Observable.IPlaneTreeItem* ReadPlaneTreeItem(NativeLayouts.PlaneTreeItemPointer* self) {return *((Cnc.Planes.Observable.IPlaneTreeItem**)self);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.Record007* self) {return *((long*)self)!=0;}
    internal static unsafe Cnc.Planes.Observable.IGroupTreeItem* ReadGroupTreeItem(NativeLayouts.GroupTreeItemPointer* self) {return *((Cnc.Planes.Observable.IGroupTreeItem**)self);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeGviewOverlayPanelRecord* self) {return *((long*)self)!=0;}
    /// <summary>
    /// The Destroy overloads with empty bodies leave both the contents and the memory untouched.
    /// Whoever holds the storage stays responsible for freeing it.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.Layout24Block109* self) {}
    internal static unsafe void Destroy(NativeLayouts.Layout24Block096* self) {}
    internal static unsafe void Destroy(NativeLayouts.Layout24Block105* self) {}
    internal static unsafe void Destroy(NativeLayouts.Layout24Block107* self) {}
    internal static unsafe void Destroy(NativeLayouts.Layout24Block106* self) {}
    internal static unsafe void Destroy(NativeLayouts.Layout24Block102* self) {}
    internal static unsafe void Destroy(NativeLayouts.Layout24Block111* self) {}
    /// <summary>
    /// Runs DestroyStruct on the block through its CursorPositionWrappingView but leaves the memory allocated. In this file, the
    /// 64-byte free happens only in ReleaseCursorPositionWrappingBlock and DisposeCursorPositionWrappingHolder.
    /// </summary>
    internal static unsafe void DestroyCursorPositionWrappingBlock(NativeLayouts.CursorPositionWrappingBlock* self) {DestroyStruct((NativeLayouts.CursorPositionWrappingView*)self);}
    /// <summary>
    /// Same effect as DestroyCursorPositionWrappingBlock, but it takes the view type directly, so
    /// no cast is needed. The memory stays allocated.
    /// </summary>
    internal static unsafe void DestroyCursorPositionWrappingView(NativeLayouts.CursorPositionWrappingView* self) {DestroyStruct(self);}
    /// <summary>
    /// Allocates a strong GCHandle for value and stores its IntPtr form in the slot, so the
    /// collection stays alive while that handle exists. A handle already in the slot is overwritten
    /// without being freed. Returns self for chaining.
    /// </summary>
    internal static unsafe NativeSlotBlock* AllocateAutoCursorPositionCollectionHandle(NativeSlotBlock* self, ManagedUI.Interop.AutoCursorPositionCollection value) {System.IntPtr handlePtr = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc((object)value)); *((void**)self) = handlePtr.ToPointer(); return self;}
    /// <summary>
    /// Compares only the first 64-bit words of the two records, so they are equal exactly when they
    /// hold the same pointer value. Two empty records (0 and 0) compare equal, and 0 against any
    /// nonzero word is unequal. The AreEqual overloads below differ only in the type of _Right.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.Record006* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.PlanesSortDirectionRecord* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.Record007* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.Record010* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.PlanesFilterPopupRecord* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.PlanesSortPopupRecord* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.NativePlanesManagerRecord* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.Record009* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.QuickMaskPanelRecord* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.NativeGviewOverlayPanelRecord* _Right) {return *((long*)_Left)==*((long*)_Right);}
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.NativePlanesPanel* _Right) {return *((long*)_Left)==*((long*)_Right);}
    /// <summary>
    /// Returns the pointer-to-slot unchanged. Like the other Pass methods, it does no dereference,
    /// so null passes through.
    /// </summary>
    internal static unsafe ManagedUI.Interop.aca** PassAcaPointer(ManagedUI.Interop.aca** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.acb** PassAcbPointer(ManagedUI.Interop.acb** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.acc** PassAccPointer(ManagedUI.Interop.acc** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.vs** PassVsPointer(ManagedUI.Interop.vs** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.vu** PassVuPointer(ManagedUI.Interop.vu** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.acd** PassAcdPointer(ManagedUI.Interop.acd** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.ace** PassAcePointer(ManagedUI.Interop.ace** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.wf** PassWfPointer(ManagedUI.Interop.wf** _Arg) {return _Arg;}
    internal static unsafe NativeLayouts.CursorPositionWrappingBlock** PassCursorPositionWrappingBlockPointer(NativeLayouts.CursorPositionWrappingBlock** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.NativeCollectionItem** PassNativeCollectionItemPointer(ManagedUI.Interop.NativeCollectionItem** _Arg) {return _Arg;}
    internal static unsafe Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection** PassEditableSortDirectionPointer(Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection** _Arg) {return _Arg;}
    internal static unsafe IGraphicsOverlayManager** PassGraphicsOverlayManagerPointer(IGraphicsOverlayManager** _Arg) {return _Arg;}
    internal static unsafe Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel** PassPlanesManagerOverlayPanelPointer(Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel** _Arg) {return _Arg;}
    internal static unsafe Cnc.PlanesManager.Observable.IPlanesManager** PassPlanesManagerPointer(Cnc.PlanesManager.Observable.IPlanesManager** _Arg) {return _Arg;}
    internal static unsafe Cnc.PlanesManager.Observable.ISortPopup** PassSortPopupPointer(Cnc.PlanesManager.Observable.ISortPopup** _Arg) {return _Arg;}
    internal static unsafe Cnc.PlanesManager.Observable.IFilterPopup** PassFilterPopupPointer(Cnc.PlanesManager.Observable.IFilterPopup** _Arg) {return _Arg;}
    internal static unsafe IGviewOverlayPanel** PassGviewOverlayPanelPointer(IGviewOverlayPanel** _Arg) {return _Arg;}
    /// <summary>
    /// Identity for a block pointer. It has no effect on ownership, and the block is neither
    /// destroyed nor freed.
    /// </summary>
    internal static unsafe NativeLayouts.CursorPositionWrappingBlock* PassCursorPositionWrappingBlock(NativeLayouts.CursorPositionWrappingBlock* _Arg) {return _Arg;}
    /// <summary>
    /// The first eight bytes hold the owned block pointer. An empty holder is left alone. Otherwise
    /// DestroyStruct runs on the block before its 64 bytes go to delete, because DestroyStruct still works on that
    /// memory. The slot keeps the old address afterwards, so the holder must not be disposed or
    /// read again.
    /// </summary>
    internal static unsafe void DisposeCursorPositionWrappingHolder(NativeLayouts.CursorPositionWrappingHolder* self) {NativeLayouts.CursorPositionWrappingBlock* block = *((NativeLayouts.CursorPositionWrappingBlock**)self); if (block!=null) {DestroyStruct((NativeLayouts.CursorPositionWrappingView*)block); delete((void*)block, 64); }}
    /// <summary>
    /// Only stores the pointer. Once it is set, DisposeCursorPositionWrappingHolder frees the block with a size of 64,
    /// so a block stored here must be a 64-byte allocation that nothing else frees.
    /// </summary>
    internal static unsafe NativeLayouts.CursorPositionWrappingHolder* AssignCursorPositionWrappingHolder(NativeLayouts.CursorPositionWrappingHolder* self, NativeLayouts.CursorPositionWrappingBlock* _Ptr_) {*((NativeLayouts.CursorPositionWrappingBlock**)self) = _Ptr_; return self;}
    /// <summary>
    /// Stores the pointer only. Unlike AssignCursorPositionWrappingHolder, no method here later
    /// frees what these holders point to. AssignVuHolder and AssignWfHolder match this.
    /// </summary>
    internal static unsafe NativeLayouts.aai* AssignVsHolder(NativeLayouts.aai* self, ManagedUI.Interop.vs* _Ptr_) {*((ManagedUI.Interop.vs**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.aak* AssignVuHolder(NativeLayouts.aak* self, ManagedUI.Interop.vu* _Ptr_) {*((ManagedUI.Interop.vu**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.aam* AssignWfHolder(NativeLayouts.aam* self, ManagedUI.Interop.wf* _Ptr_) {*((ManagedUI.Interop.wf**)self) = _Ptr_; return self;}
    /// <summary>
    /// DestroyStruct always runs. The 64-byte block is freed only when bit 0 of flags is set, and other bits
    /// are ignored: flags 3 frees, flags 2 does not. The returned pointer is self either way, so
    /// after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* ReleaseCursorPositionWrappingBlock(NativeLayouts.CursorPositionWrappingBlock* self, uint flags) {DestroyStruct((NativeLayouts.CursorPositionWrappingView*)self); if ((flags&1)!=0) delete((void*)self, 64); return self;}
    /// <summary>
    /// Empty body, so the record and its memory are left as they are.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.aaf* self) {}
    internal static unsafe void Destroy(NativeLayouts.aah* self) {}
    internal static unsafe void Destroy(NativeLayouts.aaj* self) {}
    internal static unsafe void Destroy(NativeLayouts.aal* self) {}
    /// <summary>
    /// Hands back the same function pointer. The target takes a Record020 pointer and returns the
    /// editable view model, and no call is made here.
    /// </summary>
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel> PassSbViewModelFactory(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel> _Arg) {return _Arg;}
    /// <summary>
    /// Writes the item pointer into the first slot and returns self. The old pointer is dropped
    /// without release.
    /// </summary>
    internal static unsafe NativeLayouts.NativeCollectionItemHolder* AssignNativeCollectionItemHolder(NativeLayouts.NativeCollectionItemHolder* self, ManagedUI.Interop.NativeCollectionItem* _Ptr_) {*((ManagedUI.Interop.NativeCollectionItem**)self) = _Ptr_; return self;}
    /// <summary>
    /// When _Dealloc is true, the 16 bytes at self go straight to delete, and no DestroyStruct step
    /// runs first, unlike ReleaseCursorPositionWrappingBlock. When it is false, the call does
    /// nothing. self must then be a 16-byte allocation that is not freed anywhere else.
    /// </summary>
    internal static unsafe void ReleaseAap(NativeLayouts.aap* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc) {if (_Dealloc) {delete((void*)self, 16u); }}
    /// <summary>
    /// Empty body, with no effect on the record.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.aan* self) {}
    /// <summary>
    /// Returns true for every argument, including a null function pointer, so this check never
    /// rejects a factory.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsValidViewModelFactory(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel> _Arg) {return true;}
    /// <summary>
    /// Returns the pointer to the function-pointer slot unchanged. The Alt, B and C variants below
    /// do the same.
    /// </summary>
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointer(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Val) {return _Val;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointerAlt(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Arg) {return _Arg;}
    /// <summary>
    /// Returns self without reading it.
    /// </summary>
    internal static unsafe NativeLayouts.zk* ReturnSame(NativeLayouts.zk* self) {return self;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointerB(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Arg) {return _Arg;}
    internal static unsafe delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* PassViewModelFactoryPointerC(delegate*<NativeLayouts.Record020*, BridaNix.ViewModels.EditableAutoCursorPositionViewModel>* _Arg) {return _Arg;}
    /// <summary>
    /// Does no allocation or initialization. It returns _Where as given and ignores size and the
    /// placement tag, so the caller must already own at least size bytes at that address.
    /// </summary>
    internal static unsafe void* PlaceObjectAt(ulong size, void* _Where, ah.__clr_placement_new_t placement) {return _Where;}
    /// <summary>
    /// Reinterprets the same address as NativeFileMigratorRecord with no offset adjustment, so the proxy layout
    /// must begin with that record.
    /// </summary>
    internal static unsafe NativeLayouts.NativeFileMigratorRecord* ConvertToFileMigratorRecord(IFileMigratorProxy* self) {return (NativeLayouts.NativeFileMigratorRecord*)self;}
    /// <summary>
    /// Reads the first word as an IFileMigrator pointer. CopyFileMigratorState copies records
    /// through this same view.
    /// </summary>
    internal static unsafe IFileMigrator* ReadFileMigrator(NativeLayouts.FileMigratorModelPointer* self) {return *((IFileMigrator**)self);}
    /// <summary>
    /// The slot holds a GCHandle stored as a 64-bit integer. A zero slot, such as one left by
    /// FreeNativeBackedViewModelHandle, makes the IntPtr-to-GCHandle conversion throw InvalidOperationException. A
    /// target of another type throws InvalidCastException, and a null target comes back as null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeBackedViewModel ReadNativeBackedViewModelFromHandle(NativeLayoutBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.NativeBackedViewModel)handle.Target;}
    /// <summary>
    /// Same lookup as ReadNativeBackedViewModelFromHandle, with the same failures on a zero slot or a target of
    /// another type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeBackedViewModel ReadNativeBackedViewModelHandleTarget(NativeLayoutBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.NativeBackedViewModel)handle.Target;}
    /// <summary>
    /// The slot value stays the same, because only the target of the existing handle changes. A
    /// later ReadNativeBackedViewModelFromHandle then returns value, or null if value was null. A
    /// zero slot throws InvalidOperationException at the IntPtr-to-GCHandle conversion, so
    /// AllocateNativeBackedViewModelHandle must have run first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe NativeLayoutBlock* SetNativeBackedViewModelHandleTarget(NativeLayoutBlock* self, ManagedUI.Interop.NativeBackedViewModel value) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; handle.Target = value; return self;}
    /// <summary>
    /// Frees the handle and then zeroes the slot, so later reads fail at conversion instead of
    /// resolving a released handle. A second call on the zeroed slot throws
    /// InvalidOperationException. After this, the view model can be collected unless something else
    /// references it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeNativeBackedViewModelHandle(NativeLayoutBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; handle.Free(); *((long*)self) = 0;}
    /// <summary>
    /// Allocates a normal, strong handle, so the view model stays alive until FreeNativeBackedViewModelHandle runs,
    /// however long native code keeps the slot. Any handle already in the slot is overwritten, not
    /// freed, so the slot should be empty first.
    /// </summary>
    internal static unsafe NativeLayoutBlock* AllocateNativeBackedViewModelHandle(NativeLayoutBlock* self, ManagedUI.Interop.NativeBackedViewModel value) {System.IntPtr handlePtr = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc((object)value)); *((void**)self) = handlePtr.ToPointer(); return self;}
    /// <summary>
    /// Resolves the handle in a NativeCursorBlock slot. AllocateAckHandle fills this slot type and
    /// FreeAdfHandle empties it. A zero slot throws InvalidOperationException, and a target that is
    /// not an ack throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.ack ReadAckFromHandle(NativeCursorBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.ack)handle.Target;}
    /// <summary>
    /// Frees the handle stored by AllocateAckHandle and writes zero back. After that,
    /// ReadAckFromHandle on the slot throws instead of resolving a released handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeAdfHandle(NativeCursorBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; handle.Free(); *((long*)self) = 0;}
    /// <summary>
    /// Reads the first word of the layout as an acu pointer. CopyActState copies records through
    /// this same layout type.
    /// </summary>
    internal static unsafe ManagedUI.Interop.acu* ReadAcuPointer(NativeLayouts.Layout16Block028* self) {return *((ManagedUI.Interop.acu**)self);}
    /// <summary>
    /// Resolves the handle in a NativeMarkerBlock slot filled by AllocateAcnHandle. A zero slot
    /// throws InvalidOperationException, and a target of another type throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.acn ReadAcnFromHandle(NativeMarkerBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.acn)handle.Target;}
    /// <summary>
    /// Frees the NativeMarkerBlock handle and zeroes the slot, ending the handle that
    /// AllocateAcnHandle created. A second call throws at conversion.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeAdiHandle(NativeMarkerBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; handle.Free(); *((long*)self) = 0;}
    /// <summary>
    /// Reads the first word as an acz pointer. CopyAcyState copies records through this layout.
    /// </summary>
    internal static unsafe ManagedUI.Interop.acz* ReadAczPointer(NativeLayouts.Layout16Block029* self) {return *((ManagedUI.Interop.acz**)self);}
    /// <summary>
    /// Forwards to CopyLayout after viewing both records as Layout16Block057. This relies on each record
    /// starting with that layout, and the other Copy...State methods make the same assumption with
    /// their own types.
    /// </summary>
    internal static unsafe void CopyFileMigratorObserverState(NativeLayouts.NativeFileMigratorObserverRecord* self, NativeLayouts.NativeFileMigratorObserverRecord* _Other) {CopyLayout((NativeLayouts.Layout16Block057*)self, (NativeLayouts.Layout16Block057*)_Other);}
    /// <summary>
    /// Views both Record130 records as Layout16Block085, the same layout ReadAcsPointer reads from,
    /// so the record must begin with that layout.
    /// </summary>
    internal static unsafe void CopyAcrState(NativeLayouts.Record130* self, NativeLayouts.Record130* _Other) {CopyLayout((NativeLayouts.Layout16Block085*)self, (NativeLayouts.Layout16Block085*)_Other);}
    internal static unsafe void CopyActState(NativeLayouts.Record073* self, NativeLayouts.Record073* _Other) {CopyLayout((NativeLayouts.Layout16Block028*)self, (NativeLayouts.Layout16Block028*)_Other);}
    internal static unsafe void CopyAcwState(NativeLayouts.Record131* self, NativeLayouts.Record131* _Other) {CopyLayout((NativeLayouts.Layout16Block086*)self, (NativeLayouts.Layout16Block086*)_Other);}
    internal static unsafe void CopyAcyState(NativeLayouts.Record074* self, NativeLayouts.Record074* _Other) {CopyLayout((NativeLayouts.Layout16Block029*)self, (NativeLayouts.Layout16Block029*)_Other);}
    /// <summary>
    /// Unlike the other Copy methods, this one forwards to CopyModelRecord through the
    /// FileMigratorModelPointer view. That is the view ReadFileMigrator reads, so the record must
    /// begin with the IFileMigrator slot.
    /// </summary>
    internal static unsafe void CopyFileMigratorState(NativeLayouts.NativeFileMigratorRecord* self, NativeLayouts.NativeFileMigratorRecord* _Other) {CopyModelRecord((NativeLayouts.FileMigratorModelPointer*)self, (NativeLayouts.FileMigratorModelPointer*)_Other);}
    /// <summary>
    /// Reads the first word as an acs pointer with no null check. ReadAcxPointer does the same for
    /// Layout16Block086.
    /// </summary>
    internal static unsafe NativeLayouts.acs* ReadAcsPointer(NativeLayouts.Layout16Block085* self) {return *((NativeLayouts.acs**)self);}
    internal static unsafe NativeLayouts.acx* ReadAcxPointer(NativeLayouts.Layout16Block086* self) {return *((NativeLayouts.acx**)self);}
    /// <summary>
    /// Identity passthroughs. These methods and the two below return the record pointer unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.NativeFileMigratorRecord* PassFileMigratorRecord(NativeLayouts.NativeFileMigratorRecord* _Arg) {return _Arg;}
    internal static unsafe NativeLayouts.Record031* PassDx(NativeLayouts.Record031* _Arg) {return _Arg;}
    internal static unsafe NativeLayouts.MigratableVersionRecord* PassMigratableVersionRecord(NativeLayouts.MigratableVersionRecord* _Arg) {return _Arg;}
    /// <summary>
    /// Same temporary-based exchange as the earlier Swap methods. Only addresses move, and nothing
    /// is freed.
    /// </summary>
    internal static unsafe void SwapAcqPointers(ManagedUI.Interop.acq** _Left, ManagedUI.Interop.acq** _Right) {ManagedUI.Interop.acq* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAcsPointers(NativeLayouts.acs** _Left, NativeLayouts.acs** _Right) {NativeLayouts.acs* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAcuPointers(ManagedUI.Interop.acu** _Left, ManagedUI.Interop.acu** _Right) {ManagedUI.Interop.acu* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAcxPointers(NativeLayouts.acx** _Left, NativeLayouts.acx** _Right) {NativeLayouts.acx* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapAczPointers(ManagedUI.Interop.acz** _Left, ManagedUI.Interop.acz** _Right) {ManagedUI.Interop.acz* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    internal static unsafe void SwapFileMigratorPointers(IFileMigrator** _Left, IFileMigrator** _Right) {IFileMigrator* temp = *_Left; *_Left = *_Right; *_Right = temp;}
    /// <summary>
    /// Stores the IFileMigrator pointer in the first slot and returns self. The previous pointer is
    /// overwritten without release.
    /// </summary>
    internal static unsafe NativeLayouts.FileMigratorPointer* AssignFileMigrator(NativeLayouts.FileMigratorPointer* self, IFileMigrator* _Ptr_) {*((IFileMigrator**)self) = _Ptr_; return self;}
    /// <summary>
    /// True when the first 64-bit word is nonzero. An empty MigrationFolderInfoRecord gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.MigrationFolderInfoRecord* self) {return *((long*)self)!=0;}
    /// <summary>
    /// Empty body, so nothing is destroyed or freed.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.Layout24Block108* self) {}
    /// <summary>
    /// Allocates a strong handle and stores it in the NativeCursorBlock slot, overwriting any
    /// earlier handle without freeing it. ReadAckFromHandle resolves the handle and FreeAdfHandle
    /// releases it.
    /// </summary>
    internal static unsafe NativeCursorBlock* AllocateAckHandle(NativeCursorBlock* self, ManagedUI.Interop.ack value) {System.IntPtr handlePtr = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc((object)value)); *((void**)self) = handlePtr.ToPointer(); return self;}
    /// <summary>
    /// Same allocation for a NativeMarkerBlock slot. ReadAcnFromHandle and FreeAdiHandle are the
    /// matching read and release.
    /// </summary>
    internal static unsafe NativeMarkerBlock* AllocateAcnHandle(NativeMarkerBlock* self, ManagedUI.Interop.acn value) {System.IntPtr handlePtr = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc((object)value)); *((void**)self) = handlePtr.ToPointer(); return self;}
    /// <summary>
    /// Equal exactly when both first 64-bit words match, so two empty records compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(NativeLayouts.Record040* _Left, NativeLayouts.MigrationFolderInfoRecord* _Right) {return *((long*)_Left)==*((long*)_Right);}
    /// <summary>
    /// Returns the slot pointer unchanged. The Pass methods below, down to PassFileMigratorPointer,
    /// match this.
    /// </summary>
    internal static unsafe ManagedUI.Interop.acq** PassAcqPointer(ManagedUI.Interop.acq** _Arg) {return _Arg;}
    internal static unsafe NativeLayouts.acs** PassAcsPointer(NativeLayouts.acs** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.acu** PassAcuPointer(ManagedUI.Interop.acu** _Arg) {return _Arg;}
    internal static unsafe NativeLayouts.acx** PassAcxPointer(NativeLayouts.acx** _Arg) {return _Arg;}
    internal static unsafe ManagedUI.Interop.acz** PassAczPointer(ManagedUI.Interop.acz** _Arg) {return _Arg;}
    internal static unsafe IFileMigrator** PassFileMigratorPointer(IFileMigrator** _Arg) {return _Arg;}
    /// <summary>
    /// Stores the acq pointer in the first slot and returns self. AssignAcu and AssignAcz below do
    /// the same for their types.
    /// </summary>
    internal static unsafe NativeLayouts.ads* AssignAcq(NativeLayouts.ads* self, ManagedUI.Interop.acq* _Ptr_) {*((ManagedUI.Interop.acq**)self) = _Ptr_; return self;}
    /// <summary>
    /// Empty body. The Destroy overloads for adv and adx below are empty too.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.adr* self) {}
    internal static unsafe NativeLayouts.adw* AssignAcu(NativeLayouts.adw* self, ManagedUI.Interop.acu* _Ptr_) {*((ManagedUI.Interop.acu**)self) = _Ptr_; return self;}
    internal static unsafe NativeLayouts.ady* AssignAcz(NativeLayouts.ady* self, ManagedUI.Interop.acz* _Ptr_) {*((ManagedUI.Interop.acz**)self) = _Ptr_; return self;}
    internal static unsafe void Destroy(NativeLayouts.adv* self) {}
    internal static unsafe void Destroy(NativeLayouts.adx* self) {}
    /// <summary>
    /// Reads the first word as an IMigrationFolderInfo pointer. A zero word comes back as null.
    /// </summary>
    internal static unsafe IMigrationFolderInfo* ReadMigrationFolderInfo(NativeLayouts.MigrationFolderInfoPointer* self) {return *((IMigrationFolderInfo**)self);}
    /// <summary>
    /// Reads the first word as an IMigratableVersionOption pointer, with no null check.
    /// </summary>
    internal static unsafe IMigratableVersionOption* ReadMigratableVersionOption(NativeLayouts.MigratableVersionOptionPointer* self) {return *((IMigratableVersionOption**)self);}
    /// <summary>
    /// Reads the first word of the record as an IMigratableFileTypeOption pointer.
    /// </summary>
    internal static unsafe IMigratableFileTypeOption* ReadMigratableFileTypeOption(NativeLayouts.NativeMigratableFileTypeOptionRecord* self) {return *((IMigratableFileTypeOption**)self);}
    /// <summary>
    /// Same as the other PlaceObjectAt: it returns _Where and ignores size and the placement tag.
    /// </summary>
    internal static unsafe void* PlaceObjectAt(ulong size, void* _Where, al.__clr_placement_new_t placement) {return _Where;}
    /// <summary>
    /// Resolves the handle in a NativeCommandBlock slot and casts the target to
    /// MigratableFileTypeViewModelBase. A target of a derived type comes back through the base
    /// type, a target of an unrelated type throws InvalidCastException, and a zero slot throws
    /// InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.MigratableFileTypeViewModelBase ReadMigratableFileTypeViewModelFromHandle(NativeCommandBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.MigratableFileTypeViewModelBase)handle.Target;}
    /// <summary>
    /// Same lookup and the same failures as ReadMigratableFileTypeViewModelFromHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.MigratableFileTypeViewModelBase ReadMigratableFileTypeViewModelHandleTarget(NativeCommandBlock* self) {System.IntPtr handlePtr = new System.IntPtr(*((long*)self)); System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr; return (global::ManagedUI.Interop.MigratableFileTypeViewModelBase)handle.Target;}
}
