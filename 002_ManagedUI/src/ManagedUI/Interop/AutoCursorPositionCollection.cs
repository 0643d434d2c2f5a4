/*
 * A read-only observable collection of EditableAutoCursorPositionViewModel items that also holds a
 * native wrapping handle, a native collection observer handle, and a ProxyWrapping delegate that
 * turns a proxy pointer into an item. Dispose(true) drops the wrapping and delegate, releases and
 * replaces the observer, and disposes every item still in the collection. It then disposes both
 * handle objects in nested finally blocks. Dispose(false) runs only the empty DoDispose.
 */
namespace ManagedUI.Interop
{
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using ManagedUI.Interop;
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public partial class AutoCursorPositionCollection : global::System.Collections.ObjectModel.ReadOnlyObservableCollection<global::MCCore.Interop.EditableAutoCursorPositionViewModel>, global::System.IDisposable
    {
        /// <summary>
        /// Takes a raw native proxy pointer and returns the view model that represents it as an
        /// item.
        /// </summary>
        public unsafe delegate global::MCCore.Interop.EditableAutoCursorPositionViewModel ProxyWrapping(global::IObservableModelProxy* proxy);
        private global::ManagedUI.Interop.AutoCursorPositionCollection.ProxyWrapping m_ProxyWrapping = null;
        private readonly global::NativeObjectHandle m_spWrapping = default(global::NativeObjectHandle);
        private readonly global::NativeObserverHandle m_spCollectionObserver = default(global::NativeObserverHandle);
        private bool m_IsDisposed = false;
        private unsafe void MemberDisposeMethod()
        {
            // op_Assign(null) allocates a fresh 16-byte block constructed around a null target and
            // releases the previous one, rather than leaving the handle empty.
            m_spWrapping.op_Assign(null);
            m_ProxyWrapping = null;
            // The raw observer pointer is read from the current block and released before
            // op_Assign replaces that block.
            global::NativeMethods.ReleaseCollectionObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.op_Assign(null);
            // Items are disposed after the native handles are reset; a null item is skipped by the
            // ?. call.
            global::System.Collections.Generic.IEnumerator<global::MCCore.Interop.EditableAutoCursorPositionViewModel> enumerator = GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    global::MCCore.Interop.EditableAutoCursorPositionViewModel current = enumerator.Current;
                    ((System.IDisposable)current)?.Dispose();
                }
            }
            finally
            {
                enumerator?.Dispose();
            }
            // DoDispose runs once on this path; the finalizer path calls it directly without the
            // guard.
            if (!m_IsDisposed)
            {
                DoDispose();
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    MemberDisposeMethod();
                }
                finally
                {
                    try
                    {
                        // Nested finally blocks make sure the wrapping handle is disposed even if
                        // disposing the observer handle throws.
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
                DoDispose();
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // Dispose(true) has already released everything, so the finalizer would have nothing
            // left to do.
            System.GC.SuppressFinalize(this);
        }

        private void DoDispose()
        {
        }
    }
}
