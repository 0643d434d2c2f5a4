/*
 * Base for the migration folder view model: carries the PropertyChanged and ErrorsChanged events,
 * the handle to the native model, its observer, and a multicast of property destroyers that
 * subclasses register. Event subscription is locked per instance, and many members end with
 * GC.KeepAlive so the object stays reachable until they return. Dispose(true) releases native
 * state, then the observer, then the model handle, and the public Dispose also suppresses
 * finalization.
 */
#pragma warning disable CS1591
#pragma warning disable CS1572
#pragma warning disable CS1584
#pragma warning disable CS1658
#pragma warning disable CS1573
#pragma warning disable CS0612
#pragma warning disable CS1574

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using Newtonsoft.Json;
using NativeLayouts;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeMigrationFolderInfoBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this class.
        /// </summary>
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Backing delegate for PropertyChanged; the accessors below combine and remove handlers on
        /// it.
        /// </summary>
        private PropertyChangedEventHandler __PropertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                __PropertyChanged += value;
                GC.KeepAlive( this );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                __PropertyChanged -= value;
                GC.KeepAlive( this );
            }
        }

        /// <summary>
        /// With no subscribers the field is null and nothing is raised.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e) => __PropertyChanged?.Invoke( sender, e );

        /// <summary>
        /// Sends this as the sender; subclass destroyers call it after nulling a field.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) => raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );

        /// <summary>
        /// Backing delegate for ErrorsChanged, guarded the same way as PropertyChanged.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> __ErrorsChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                __ErrorsChanged += value;
                GC.KeepAlive( this );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                __ErrorsChanged -= value;
                GC.KeepAlive( this );
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e) => __ErrorsChanged?.Invoke( sender, e );

        /// <summary>
        /// Hidden from property grids; reads the pointer from the handle on each call, so it is
        /// never cached here.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe IMigrationFolderInfo* RawNativeModel
        {
            get
            {
                // KeepAlive after the read keeps this object, and with it the handle, from being
                // collected while the pointer is fetched.
                IMigrationFolderInfo* result = m_spNativeModel.GetHandle(); GC.KeepAlive( this );
                return result;
            }
        }

        protected readonly MigrationFolderInfoHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set true by each subclass destroyer at the start of teardown.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;

        private readonly MigrationFolderObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// Releases in a fixed order: native state, then the observer, then the model handle. Each
        /// step sits in a finally so a throw in one still runs the rest. With disposing false, nothing is
        /// released here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeNative();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Runs the full release, then suppresses finalization so the object is not finalized after
        /// its native state is gone.
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
            GC.KeepAlive( this );
        }

        public void RaiseErrorsChanged(string propertyName) => raise_ErrorsChanged(this, new DataErrorsChangedEventArgs( propertyName ));

        /// <summary>
        /// Adds a destroyer unless an equal delegate, one with the same target and method, is
        /// already in the invocation list, so registering one method twice keeps a single entry.
        /// Two distinct lambdas are distinct methods, so both are added.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Null on the first call; Delegate.Combine with a null first argument returns the new
            // delegate alone.
            if (m_PropertyDestroyer == null || Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer ) == -1)
            {
                m_PropertyDestroyer = ( Action )Delegate.Combine( m_PropertyDestroyer, destroyer );
            }

            GC.KeepAlive( this );
        }

        /// <summary>
        /// Multicast of every registered destroyer; null until the first registration.
        /// </summary>
        private Action m_PropertyDestroyer;
    }
}
