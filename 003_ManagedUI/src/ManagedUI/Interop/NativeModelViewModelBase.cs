/*
 * Base for view models over a native feedback-browser model. It stores and raises the
 * PropertyChanged and ErrorsChanged handlers, hands out the raw native pointer, and tears down in
 * a fixed order. Subscriptions go through synchronized add and remove accessors, and raising reads
 * the handler field once, so the handlers are called outside that lock. Dispose(true) runs
 * DestroyManaged, then disposes the model observer, then the native model handle. Each step sits
 * in a finally, so a throw in one step still lets the later steps run.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        protected readonly unsafe NativeModelHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly unsafe NativeBrowserManagerObserver m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the delegates are being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the handler to a local means a remove on another thread between the check
            // and the call cannot leave a null delegate to invoke. With no subscribers, nothing
            // runs.
            PropertyChangedEventHandler handler = m_PropertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Raises the event with this object as sender, so the feedback view model's re-raise
            // of SurveyUrl also passes through here.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            // Nothing in the class calls this itself; errors are announced only when some caller
            // passes a property name.
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Browsable(false) keeps the raw pointer out of property grids, which the
        /// ExpandableObjectConverter on the class would otherwise list.
        /// </summary>
        [Browsable(false)]
        public unsafe IProductFeedbackBrowserManager* RawNativeModel
        {
            get
            {
                // The pointer comes from m_spNativeModel, which Dispose(true) disposes, so it
                // should not be used after that.
                IProductFeedbackBrowserManager* result = m_spNativeModel.get();
                GC.KeepAlive(this);
                return result;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, this method releases nothing.
            if (disposing)
            {
                try
                {
                    DestroyManaged();
                }
                finally
                {
                    // The observer is disposed before the model handle, and each step runs even if
                    // an earlier one throws.
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_spNativeModel).Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize follows the full dispose, so the collector does not also finalize
            // this object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
