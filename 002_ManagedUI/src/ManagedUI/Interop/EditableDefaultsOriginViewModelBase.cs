/*
 * Base for a bindable view model over a native editable defaults origin. It holds a handle to the
 * native model and an observer, and exposes property-change and data-error events. Managed
 * teardown runs in a fixed order: registered command setters and property setters are called with
 * null, the native model is reset, and then the observer and model handles are disposed. The
 * finalizer path releases nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableDefaultsOriginViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly global::EditableDefaultsOriginHandle m_spNativeModel;

        private readonly global::EditableDefaultsOriginObserver m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate: each RegisterCommandDestroyer call adds another setter, and a single
        /// null call reaches them all.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        /// <summary>
        /// Holds setters of differing Action&lt;T&gt; types, which is why they are stored as
        /// Delegate and called through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public virtual bool HasErrors
        {
            get;
        }

        private void Dispose_Impl_clientcode()
        {
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                // Clearing the field means a second dispose does not run the command setters
                // again.
                m_CommandDestroyer = null;
            }

            foreach (var destroyer in m_PropertyDestroyers)
            {
                // The one-element array passes null as the single argument of each setter.
                destroyer.DynamicInvoke(new object[] { null });
            }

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

        public void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe global::IToolpathDefaultsManager.IEditableDefaultsOrigin* RawNativeModel
        {
            get
            {
                return m_spNativeModel.get();
            }
        }

        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose_Impl_clientcode();

                // The observer is disposed before the model handle, and both only after the native
                // model has been reset above.
                m_spModelObserverImpl.Dispose();
                m_spNativeModel.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
