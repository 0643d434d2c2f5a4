/*
 * Wraps a native migratable version option for binding and has the same shape as the file-type
 * option. Name comes from the native model on each get. IsSelected is an EditableBoolViewModel
 * made once from the model's editable IsSelected value. DestroyIsSelectedProperty joins the base's
 * destroyer list in the constructor; it sets the base's m_InPropertyDestroyer flag before handing
 * the field to Module1.DestroyProperty. Disposal forwards to MigratableVersionViewModelBase, which
 * releases the observer and native handle.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

using CNCSoftware.Controls;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using System.Windows;

namespace MCCore.ViewModels
{
    public class MigratableVersionOptionViewModel : MigratableVersionViewModelBase
    {
        private EditableBoolViewModel m_IsSelected;

        /// <summary>
        /// An option of the migration: its name and whether it is chosen (the model's IsSelected).
        /// </summary>
        public unsafe MigratableVersionOptionViewModel(global::IMigratableVersionOption* pNativeModel)
            : base(pNativeModel)
        {
            m_IsSelected = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "IsSelected"));
            // A second registration of the same method on this instance has no effect, because the
            // base skips a destroyer equal to one it already holds.
            RegisterPropertyDestroyer(DestroyIsSelectedProperty);
        }

        public unsafe string Name => Module1.GetModelValue<string>(RawNativeModel, "Name");

        public EditableBoolViewModel IsSelected => m_IsSelected;

        private void DestroyIsSelectedProperty()
        {
            m_InPropertyDestroyer = true;
            Module1.DestroyProperty(ref m_IsSelected, RaisePropertyChanged, nameof(IsSelected));
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases all resources used by this ViewModel.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally, so the base's observer and native handle are released even if
                    // the flag step throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }



        private bool m_IsDisposed;
        

    }
}
