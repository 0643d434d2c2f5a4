/*
 * A read-only, observable list of machine group view models that mirrors a native collection. The
 * constructor keeps one delegate that wraps a native proxy pointer as a
 * ToolpathDefaultsMachineGroupViewModel, registers it as the native wrapping, follows the inner
 * list through a sink, attaches the collection observer and then fills the list. Disposal resets
 * the wrapping, detaches the observer, disposes each item and then disposes both handles.
 */
using MCCore.ViewModels;
using BridaNix.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ManagedUI.Interop {
  [DefaultMember("Item")]
  public partial class MachineGroupCollection : 
    ReadOnlyObservableCollection<ToolpathDefaultsMachineGroupViewModel>, 
    IDisposable {
    private bool m_IsDisposed;
    private ProxyWrapping m_ProxyWrapping;
    private readonly global::MachineGroupWrappingHandle m_spWrapping;
    private readonly global::MachineGroupCollectionObserver m_spCollectionObserver;

    /// <summary>
    /// Made over the native collection: each item is wrapped as its view model over the item's
    /// pointer, and the items follow the native collection's until disposed.
    /// </summary>
    public unsafe MachineGroupCollection(global::NativeMachineGroupCollection* collection)
      : base(new ObservableCollection<ToolpathDefaultsMachineGroupViewModel>()) {
      // The delegate is held in a field so it stays reachable from this object after being passed
      // to NewWrapping.
      m_ProxyWrapping = proxy => new ToolpathDefaultsMachineGroupViewModel((global::IToolpathDefaultsMachineGroup*)proxy);
      m_spWrapping = new global::MachineGroupWrappingHandle(Module1.NewWrapping<NativeWrappedTarget>(m_ProxyWrapping));
      ModelObserverSink sink = Module1.FollowCollection(ObservableItems, proxy => m_ProxyWrapping((global::IObservableModelProxy*)proxy));
      // The observer and the fill share one sink, so initial items and later changes both go
      // through the sink made for ObservableItems.
      m_spCollectionObserver = new global::MachineGroupCollectionObserver(collection, sink);
      Module1.FillCollection(collection, sink);
    }

    private unsafe void DisposeManaged() {
      this.m_spWrapping.reset();
      this.m_ProxyWrapping = null;
      Module1.DetachMachineGroupCollectionObserver(this.m_spCollectionObserver.op_MemberSelection());
      this.m_spCollectionObserver.reset();
      // Each item's view model is disposed but stays in the list; null entries are skipped.
      foreach (ToolpathDefaultsMachineGroupViewModel machineGroupViewModel in this.ObservableItems)
        machineGroupViewModel?.Dispose();
      if (this.m_IsDisposed)
        return;
      this.ReleaseNative();
      this.m_IsDisposed = true;
    }

    private void ReleaseNative() {
    }

    protected override unsafe void OnCollectionChanged(
      NotifyCollectionChangedEventArgs args) {
      // While the observer's native pointer is null, inner-list changes still happen but no
      // CollectionChanged event is raised.
      if (this.m_spCollectionObserver.GetNativePointer() == null)
        return;
      base.OnCollectionChanged(args);
    }

    /// <summary>
    /// The cast always succeeds because the base was given an ObservableCollection in the
    /// constructor.
    /// </summary>
    protected ObservableCollection<ToolpathDefaultsMachineGroupViewModel> ObservableItems => (ObservableCollection<ToolpathDefaultsMachineGroupViewModel>) this.Items;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) {
      if (disposing) {
        try {
          this.DisposeManaged();
        }
        finally {
          try {
            ((IDisposable) this.m_spCollectionObserver).Dispose();
          }
          finally {
            ((IDisposable) this.m_spWrapping).Dispose();
          }
        }
      }
      else {
        this.ReleaseNative();
      }
    }

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    public unsafe delegate ToolpathDefaultsMachineGroupViewModel ProxyWrapping(
      IObservableModelProxy* proxy);
  }
}
