/*
 * Two parts: a read-only observable list of toolpath-group view models that mirrors a native
 * collection, and a machine-group view model exposing that list, the group's name and a selected
 * group. The view model's constructor makes the list through InitializeCollection and registers a
 * destroyer that nulls the property, notifies bindings and disposes the list. The list wraps each
 * native proxy as a view model and follows changes through an observer sink. On disposal it
 * detaches the native side before disposing its items.
 */
using ManagedUI.Interop;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
namespace ManagedUI.Interop
{
    public partial class ToolpathDefaultsToolpathGroupCollection : ReadOnlyObservableCollection<MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel>, IDisposable
    {
        private bool m_IsDisposed;
        unsafe public delegate MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel ProxyWrapping(IObservableModelProxy *proxy);
        private ProxyWrapping m_ProxyWrapping = null;
        private readonly NativeToolpathGroupWrapper m_spWrapping;
        private readonly NativeToolpathGroupObserver m_spCollectionObserver;

        /// <summary>
        /// Made over the native collection: each item is wrapped as its view model over the item's
        /// pointer, and the items follow the native collection's until disposed.
        /// </summary>
        public unsafe ToolpathDefaultsToolpathGroupCollection(global::NativeToolpathGroupCollection* collection)
            : base(new ObservableCollection<MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel>())
        {
            m_ProxyWrapping = proxy => new MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel((global::IToolpathDefaultsToolpathGroup*)proxy);
            // Native wrapper over the conversion delegate, held by its handle until
            // DestroyProperties resets it.
            m_spWrapping = new NativeToolpathGroupWrapper(Module1.NewWrapping<NativeLayouts.NativeToolpathWrapperTarget>(m_ProxyWrapping));
            // The observer and the initial fill share this sink, so every item is built through
            // m_ProxyWrapping.
            ModelObserverSink sink = Module1.FollowCollection(ObservableItems, proxy => m_ProxyWrapping((global::IObservableModelProxy*)proxy));
            m_spCollectionObserver = new NativeToolpathGroupObserver(collection, sink);
            Module1.FillCollection(collection, sink);
        }
        unsafe private void DestroyProperties()
        {
            // The native side is detached before the items are disposed. The type step then runs
            // once, guarded by m_IsDisposed.
            m_spWrapping.reset();
            m_ProxyWrapping = null;
            Module1.DestroyToolpathGroupObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.reset();
            foreach (var item in ObservableItems)
            {
                item?.Dispose();
            }
            if (!m_IsDisposed)
            {
                DestroyTypeProperties();
                m_IsDisposed = true;
            }
        }
        private void DestroyTypeProperties()
        {
        }
        unsafe protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // Collection-change events are passed on only while the observer holds a non-null
            // target.
            if (m_spCollectionObserver.get() != null)
                 base.OnCollectionChanged(args);
        }
        protected ObservableCollection<MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel> ObservableItems
        {
            get
            {
                // Holds because the base list was created as an ObservableCollection.
                return (ObservableCollection<MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel>)base.Items;
            }
        }
        unsafe protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyProperties();
                }
                finally
                {
                    // Nested finally: the observer and then the wrapper handle are released even
                    // if an earlier step throws.
                    try
                    {
                        m_spCollectionObserver.Dispose();
                    }
                    finally
                    {
                        m_spWrapping.Dispose();
                    }
                }
            }
            else
            {
                DestroyTypeProperties();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
namespace BridaNix.ViewModels
{
    /// <summary>
    /// Provides access to the native object IToolpathDefaultsMachineGroup
    /// </summary>
    public class ToolpathDefaultsMachineGroupViewModel : NativeBackedViewModelBase
    {
        private bool m_IsDisposed;

        /// <summary>
        /// Made over a machine group of the host: its toolpath groups follow the model's.
        /// </summary>
        public unsafe ToolpathDefaultsMachineGroupViewModel(IToolpathDefaultsMachineGroup* pNativeModel) : base(pNativeModel)
        {
            // Reads this group's native ToolpathGroups collection and wraps it into
            // m_ToolpathGroups.
            InitializeCollection(ref m_ToolpathGroups, Module1.GetModel<IToolpathDefaultsToolpathGroupCollection>(pNativeModel, "ToolpathGroups"));
            // Registered so the base teardown can null and dispose the list. A repeated
            // registration would be ignored.
            RegisterPropertyDestroyer(DestroyToolpathGroupsProperty);
        }

        /// <summary>
        /// Read from the native model on every get; nothing is cached.
        /// </summary>
        public unsafe string Name => Module1.GetModelValue<string>(RawNativeModel, "Name");
        private ManagedUI.Interop.ToolpathDefaultsToolpathGroupCollection m_ToolpathGroups;
        /// <summary>
        /// Public field: writing it directly raises no PropertyChanged, unlike the
        /// SelectedToolpathGroup setter.
        /// </summary>
        public MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel m_SelectedToolpathGroup;
        private void DestroyProperties()
        {
            if (!m_IsDisposed)
            {
                DestroyTypeProperties();
                m_IsDisposed = true;
            }
        }
        private void DestroyTypeProperties()
        {
        }
        public ToolpathDefaultsToolpathGroupCollection ToolpathGroups
        {
            get
            {
                return m_ToolpathGroups;
            }
        }
        private void DestroyToolpathGroupsProperty()
        {
            // The field is cleared and PropertyChanged raised before disposing. A binding that
            // re-reads ToolpathGroups therefore gets null rather than a list being torn down.
            m_InPropertyDestroyer = true;
            var oldValue = m_ToolpathGroups;
            m_ToolpathGroups = null;
            RaisePropertyChanged("ToolpathGroups");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        public MCCore.ViewModels.ToolpathDefaultsToolpathGroupViewModel SelectedToolpathGroup
        {
            get
            {
                return m_SelectedToolpathGroup;
            }
            set
            {
                m_SelectedToolpathGroup = value;
                // Raised on every set, even when the value is unchanged.
                RaisePropertyChanged("SelectedToolpathGroup");
            }
        }
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
        unsafe protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The derived flag is set first, and base.Dispose runs in finally, so the base
                // teardown still happens if this step throws.
                try
                {
                    if (!m_IsDisposed)
                    {
                        DestroyTypeProperties();
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // Nothing of this type is released on this path; only the base runs.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
