using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	/// <summary>
	/// <para>
	/// The base class for all interface helpers
	/// </para>
	/// </summary>
	/// <remarks>
	/// Add additional virtual functions here
	/// that should be implemented in all subclasses.
	/// </remarks>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeBackedViewModel :
		IViewModelBase,
		IDisposable
	{
		/// <summary>
		/// <para>
		/// Called when the value of a property has changed.
		/// </para>
		/// </summary>
		/// <param name="sender">
		/// The sender (this)
		/// </param>
		/// <param name="e">
		/// The arguments containing the property name that has changed.
		/// </param>
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copy to a local so a concurrent remove between the null check and Invoke cannot
			// cause a null call.
			var handler = this.m_PropertyChanged;
			handler?.Invoke(sender, e);
		}

		/// <summary>
		/// <para>
		/// Called when the errors of a property have changed.
		/// </para>
		/// </summary>
		/// <param name="sender">
		/// The sender (this)
		/// </param>
		/// <param name="e">
		/// The arguments containing the property name whose errors have changed.
		/// </param>
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			// Local copy for the same reason as raise_PropertyChanged.
			var handler = this.m_ErrorsChanged;
			handler?.Invoke(sender, e);
		}

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <seealso cref="System.ComponentModel.INotifyPropertyChanged"/>
		private PropertyChangedEventHandler m_PropertyChanged;

		/// <seealso cref="System.ComponentModel.INotifyDataErrorInfo"/>
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// An entity that will hold on to the native resource
		/// </summary>
		/// <remarks>
		/// This is public so that the callback for creating
		/// managed objects can be implemented.
		/// </remarks>
		protected readonly NativeFileMigratorHandle m_spNativeModel;

		/// <summary>
		/// The reference to the native object
		/// </summary>
		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set by generated destroyers while they tear down a property; derived code may read it to
		/// tell teardown from ordinary changes.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		/// <summary>
		/// Contains the ability to watch the life-time of non-reference counted models
		/// </summary>
		private readonly NativeModelObserver m_spModelObserver;

		/// <summary>
		/// Guard to prevent multiple calls to CleanUp.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Multicast delegate of every registered destroyer; each delegate is added once.
		/// </summary>
		private Action m_PropertyDestroyer;

		private void FinalizeCore()
		{
		}

		/// <seealso cref="System.ComponentModel.INotifyPropertyChanged"/>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on this instance so concurrent subscribe and unsubscribe do not lose
			// handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.ComponentModel.INotifyPropertyChanged.PropertyChanged"/> event
		/// </summary>
		/// <param name="propertyName">
		/// The name of the property that has changed
		/// </param>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Always passes this as sender; overrides should call the base so listeners are
			// notified.
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <seealso cref="System.ComponentModel.INotifyDataErrorInfo"/>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raises the <see cref="E:System.ComponentModel.INotifyDataErrorInfo.ErrorsChanged"/> event
		/// </summary>
		/// <param name="propertyName">
		/// The name of the property that has changed
		/// </param>
		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// This is used to access the native reference counted object.
		/// </summary>
		/// <remarks>
		/// This may be called at anytime after the object is created.
		/// However, it must never be called after <see cref="M:NativeBackedViewModel.Dispose(System.Boolean)"/> this is by design.
		/// When developing a native interface that uses this framework, this method
		/// will return live data as long as the function call is needed.
		/// </remarks>
		[Browsable(false)]
		public unsafe IFileMigrator* RawNativeModel
		{
			get
			{
				// Valid only before disposal; afterwards the handle no longer owns the native
				// object.
				var ptr = this.m_spNativeModel.GetNativeMigrator();
				GC.KeepAlive(this);
				return ptr;
			}
		}

		/// <summary>
		/// Registers a destroyer for this managed wrapper
		/// </summary>
		/// <param name="destroyer">
		/// The action to call the first time this wrapper is disposed.
		/// </param>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Skips a destroyer already in the invocation list, so repeated registration does not
			// run it twice.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Called when a sub-collection property is being created.
		/// </summary>
		/// <param name="field">
		/// A reference to the field that needs to be initialized
		/// </param>
		/// <param name="collection">
		/// The collection that is being initialized
		/// </param>
		/// <param name="wrapping">
		/// The callback to use when creating each item in the collection
		/// </param>
		/// <param name="mode">
		/// The value passed on to the collection wrapper
		/// </param>
		protected unsafe void SetFileTypeOptions(ref FileTypeOptionsViewModel field, IMigratableFileTypeOptionCollection* collection, FileTypeOptionsViewModel.ProxyWrapping wrapping, int mode)
		{
			// Overwrites the field without disposing any previous value; the caller owns the old
			// instance.
			field = new FileTypeOptionsViewModel((NativeFileTypeOptions*)collection, wrapping, mode);
		}

		/// <summary>
		/// Called when a sub-collection property is being created.
		/// </summary>
		/// <param name="field">
		/// A reference to the field that needs to be initialized
		/// </param>
		/// <param name="collection">
		/// The collection that is being initialized
		/// </param>
		/// <param name="wrapping">
		/// The callback to use when creating each item in the collection
		/// </param>
		/// <param name="mode">
		/// The value passed on to the collection wrapper
		/// </param>
		protected unsafe void SetVersionOptions(ref VersionOptionsViewModel field, IMigratableVersionOptionCollection* collection, VersionOptionsViewModel.ProxyWrapping wrapping, int mode)
		{
			// Overwrites the field without disposing any previous value, as in SetFileTypeOptions.
			field = new VersionOptionsViewModel((NativeVersionOptions*)collection, wrapping, mode);
		}

		// Made and torn down as the other bases are (ViewModelBases.Life.cs).
		public unsafe NativeBackedViewModel(global::IFileMigrator* pNativeModel) { m_spNativeModel = new global::NativeFileMigratorHandle(pNativeModel); m_spModelObserver = new global::NativeModelObserver(pNativeModel, RaisePropertyChanged); }
		private void DestroyProperties() { Module1.RunDestroyers(ref m_PropertyDestroyer); m_spNativeModel.reset(); m_IsDisposed = true; }

		/// <seealso cref="System.IDisposable"/>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Nested finally blocks release the model observer and then the native model
					// even if the first step throws.
					this.DestroyProperties();
				}
				finally
				{
					try
					{
						((IDisposable)this.m_spModelObserver).Dispose();
					}
					finally
					{
						((IDisposable)this.m_spNativeModel).Dispose();
					}
				}
			}
		}

		/// <seealso cref="System.IDisposable"/>
		public void Dispose()
		{
			// Explicit disposal already released native handles, so the finalizer is suppressed.
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
