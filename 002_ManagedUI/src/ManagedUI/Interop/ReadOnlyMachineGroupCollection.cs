/*
 * Read-only observable list of machine group view models backed by native objects. It keeps a
 * handle to the native wrapping function, a delegate that turns a native proxy pointer into a view
 * model, and a handle to the collection observer. Managed disposal detaches all three, disposes
 * every item, and then disposes both handles.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;

namespace ManagedUI.Interop
{
    [DefaultMemberAttribute("Item")]
    public partial class ReadOnlyMachineGroupCollection : ReadOnlyObservableCollection<MCCore.Interop.ToolpathDefaultsMachineGroupViewModel>, IDisposable
    {
        public unsafe delegate MCCore.Interop.ToolpathDefaultsMachineGroupViewModel ProxyWrapping(global::IObservableModelProxy* ptr);
        private bool m_IsDisposed = false;

        private ProxyWrapping m_ProxyWrapping;

        private readonly global::MachineGroupWrappingHandle m_spWrapping;

        private readonly global::MachineGroupsObserverHandle m_spCollectionObserver;

        private void Dispose_Impl_afterclientcode()
        {
        }

        private unsafe void Dispose_Impl_clientcode()
        {
            // reset the wrappings list
            m_spWrapping.op_Assign(null);
            // After this the collection can no longer turn native proxies into view models.
            m_ProxyWrapping = null;

            // Unregister from managed list
            global::IToolpathDefaultsManager.IOMProxyMachineGroups_IDHandler.ReleaseManagedProxy(m_spCollectionObserver.op_MemberSelection());

            // ReleaseManagedProxy just above reads the current observer pointer, so the handle is
            // nulled only after that call.
            m_spCollectionObserver.op_Assign(null);

            // Items are disposed after the observer is detached, and null entries are skipped.
            foreach (var value in this)
            {
                value?.Dispose();
            }

            if (!m_IsDisposed)
            {
                Dispose_Impl_afterclientcode();
                m_IsDisposed = true;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose_Impl_clientcode();

                m_spCollectionObserver.Dispose();
                m_spWrapping.Dispose();
            }
            else
            {
                // The finalizer path runs only Dispose_Impl_afterclientcode, which is empty, and
                // touches no native handle.
                Dispose_Impl_afterclientcode();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
