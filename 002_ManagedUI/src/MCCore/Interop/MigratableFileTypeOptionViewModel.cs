/*
 * Adds only disposal to NativeBackedModel. Dispose(true) runs the member cleanup once, guarded by
 * m_IsDisposed, and Dispose(false) runs the empty cleanup. On both paths the base class disposes
 * in a finally.
 */
namespace MCCore.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using QuameFen.MVVM;
    using ManagedUI.Interop;

    public class MigratableFileTypeOptionViewModel : ManagedUI.Interop.NativeBackedModel
    {
        private bool m_IsDisposed;
        private void MemberDisposeMethod()
        {
            if (!m_IsDisposed)
            {
                // Dispose also sets this flag after the call returns; either write alone keeps
                // later calls from repeating the member cleanup.
                m_IsDisposed = true;
            }
        }

        private void MemberCleanUpMethod()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        this.MemberDisposeMethod();
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally, so the base model releases its handles even if the member
                    // cleanup throws.
                    base.Dispose(disposing: true);
                }
            }
            else
            {
                try
                {
                    this.MemberCleanUpMethod();
                }
                finally
                {
                    // The finalizer path still reaches the base class, which runs only its own
                    // cleanup there.
                    base.Dispose(disposing: false);
                }
            }
        }

    }
}
