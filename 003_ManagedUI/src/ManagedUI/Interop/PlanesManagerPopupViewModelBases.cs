/*
 * Gives the planes manager's filter and sort popup view models shared plumbing: property-change
 * and error-change events, a list of property destroyers, the native model pointer and staged
 * disposal. NativeFilterModelViewModel and NativeSortModelViewModel hold the same code over
 * different types: PlanesFilterPopupHandle with FilterPopupObserverHandle, and
 * PlanesSortPopupHandle with SortPopupObserverHandle. Derived view models register one destroyer
 * per member they build and announce changes through RaisePropertyChanged. Dispose(true) runs
 * ReleaseModel, disposes the observer, then disposes the model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
	#region Native Model Types

	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class NativeFilterModelViewModel
		: IViewModelBase, IDisposable
	{
		#region Destroyer implementation
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// The handler is copied to a local first. A subscriber removed on another thread
			// between the null check and the call then cannot leave a null delegate to invoke.
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Virtual, so a derived class can raise further names after the base raises this one.
			OnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Owns the native model. RawNativeModel reads through it, and Dispose(true) disposes it
		/// last.
		/// </summary>
		protected readonly PlanesFilterPopupHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set by derived destroyers as they tear down a member.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		/// <summary>
		/// Disposed after ReleaseModel and before the model handle.
		/// </summary>
		private readonly FilterPopupObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast delegate holding the destroyers in registration order. Null until the first
		/// registration.
		/// </summary>
		private Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Delegates made from the same method on the same instance compare equal. LastIndexOf
			// therefore finds a destroyer registered earlier, and a repeat registration adds
			// nothing; -1 means the destroyer is new.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
			GC.KeepAlive(this);
		}

		#endregion

		#region Public Properties

		public virtual bool HasErrors { get; }

		public bool IsInvalid { get; }

		[Browsable(false)]
		public unsafe Cnc.PlanesManager.Observable.IFilterPopup* RawNativeModel
		{
			get
			{
				// The pointer is read from the handle on every get. KeepAlive keeps this object
				// reachable until the read has finished.
				Cnc.PlanesManager.Observable.IFilterPopup* model = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		#endregion

		#region Base Overrides

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Each stage sits in a finally block. If ReleaseModel throws, the observer and
					// the model handle are still disposed. If the observer throws, the handle is
					// still disposed. An exception from a later stage replaces an earlier one.
					ReleaseModel();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// SuppressFinalize follows Dispose(true), so if disposal throws, finalization is not
			// suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}

	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class NativeSortModelViewModel
		: IViewModelBase, IDisposable
	{
		#region Destroyer implementation
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Apart from this handle type, the observer type and the ISortPopup pointer from
		/// RawNativeModel, this class has the same code as NativeFilterModelViewModel.
		/// </summary>
		protected readonly PlanesSortPopupHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly SortPopupObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Same equality check as the filter class: a destroyer already in the invocation list
			// is not added again.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
			GC.KeepAlive(this);
		}

		#endregion

		#region Public Properties

		public virtual bool HasErrors { get; }

		public bool IsInvalid { get; }

		[Browsable(false)]
		public unsafe Cnc.PlanesManager.Observable.ISortPopup* RawNativeModel
		{
			get
			{
				Cnc.PlanesManager.Observable.ISortPopup* model = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		#endregion

		#region Base Overrides

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Same staged order as the filter class: ReleaseModel, then the observer, then
					// the handle, each step reached even if an earlier one throws.
					ReleaseModel();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}

	#endregion
}
