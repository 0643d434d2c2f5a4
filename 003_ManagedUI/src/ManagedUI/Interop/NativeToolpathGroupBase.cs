/*
 * Base for the toolpath group view model: change and error events, a handle to the native group
 * with its observer, a multicast of property destroyers, and a helper that wraps the group's
 * operation collection. Subclasses register one destroyer per property as they build it.
 * Dispose(true) releases native state, then the observer, then the group handle, each in a nested
 * finally so a throw in one step still runs the next; Dispose(false) releases nothing here.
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
    public partial class NativeToolpathGroupBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this class.
        /// </summary>
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Backing delegate for PropertyChanged, only changed through the locked accessors below.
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
        /// With no subscribers the field is null and the call does nothing.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e) => __PropertyChanged?.Invoke( sender, e );

        public virtual void RaisePropertyChanged(string propertyName) => raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );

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
        /// Hidden from property grids; each read goes through the handle, which returns the pointer
        /// held in the first slot of its record.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe IToolpathDefaultsToolpathGroup* RawNativeModel
        {
            get
            {
                // KeepAlive after the read keeps this object, and its handle, reachable while the
                // pointer is fetched.
                IToolpathDefaultsToolpathGroup* result = m_spNativeModel.GetNativePointer(); GC.KeepAlive( this );
                return result;
            }
        }

        protected readonly ToolpathGroupHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set true by each subclass destroyer before it clears its field.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;

        private readonly ToolpathGroupObserver m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>
        /// Adds a destroyer unless an equal delegate, same target and method, is already in the
        /// invocation list, so one method registered twice stays once; Delegate.Combine appends, so
        /// order is registration order, and a null list on the first call yields the new delegate
        /// alone.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer ) == -1)
            {
                m_PropertyDestroyer = ( Action )Delegate.Combine( m_PropertyDestroyer, destroyer );
            }

            GC.KeepAlive( this );
        }

        private Action m_PropertyDestroyer;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Native state goes first, while the observer and the group handle are still
                    // live.
                    DisposeNative();
                }
                finally
                {
                    try
                    {
                        // The observer is released before the model handle it belongs to.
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

        public void Dispose()
        {
            // Full release, then finalization is suppressed so it cannot run again on released
            // state.
            Dispose( true );
            GC.SuppressFinalize( this );
            GC.KeepAlive( this );
        }

        public void RaiseErrorsChanged(string propertyName) => raise_ErrorsChanged(this, new DataErrorsChangedEventArgs( propertyName ));

        /// <summary>
        /// Casts the operation reference collection pointer to the
        /// NativeOperationReferenceCollection type the view model constructor takes, and assigns
        /// the new view model through ref so the caller's field is set directly.
        /// </summary>
        protected unsafe void InitializeOperations(ref OperationCollectionViewModel field, IToolpathDefaultsOperationReferenceCollection* collection)
        {
            field = new OperationCollectionViewModel( ( global::NativeOperationReferenceCollection* )collection );
        }
    }
}
