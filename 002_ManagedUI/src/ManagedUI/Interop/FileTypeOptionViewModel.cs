/*
 * Bindable view model over a native file type option reference, using the same teardown as
 * EditableDefaultsOriginViewModelBase. On managed disposal it calls every registered command and
 * property setter with null, resets the native reference and marks itself disposed. It then
 * disposes the observer and the reference handle. Here, PropertyChanged and ErrorsChanged are
 * raised only through the two Raise methods, and the finalizer path releases nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class FileTypeOptionViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::NativeReferenceHandle m_spNativeModel;

        private readonly global::NativeProxyObserver m_spModelObserverImpl;

        private bool m_IsDisposed;

        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        private readonly List<Delegate> m_PropertyDestroyers;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        private void Dispose_Impl_clientcode()
        {
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                // Cleared after the call so a repeated Dispose does not run the command setters
                // twice.
                m_CommandDestroyer = null;
            }

            foreach (var destroyer in m_PropertyDestroyers)
            {
                destroyer.DynamicInvoke(new object[] { null });
            }

            // The reset comes after all setters have run and before Dispose disposes the handle
            // itself.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public unsafe global::IZipToGoFileTypeOptionReference* RawNativeModel
        {
            get
            {
                // Reads the pointer stored in the reference handle; no null check is made on the
                // handle's block.
                return m_spNativeModel.get();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose_Impl_clientcode();

                m_spModelObserverImpl.Dispose();
                m_spNativeModel.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
