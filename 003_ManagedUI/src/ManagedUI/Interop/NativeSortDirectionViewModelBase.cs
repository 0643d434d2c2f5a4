/*
 * Base for view models over one native editable sort-direction value. It holds that value's handle
 * and an observer handle, raises PropertyChanged and ErrorsChanged, and gathers the property
 * destroyers that derived classes register. Dispose(true) tears down the model, then the observer,
 * then the handle.
 */
using System;
using System.ComponentModel;
using Cnc.PlanesManager.Observable;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeSortDirectionViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		/// <summary>
		/// RawNativeModel reads the editable-value pointer through this handle on each access.
		/// </summary>
		protected readonly PlanesSortDirectionHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly SortDirectionObserverHandle m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;

		public virtual event PropertyChangedEventHandler PropertyChanged;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		/// <summary>
		/// The event is copied to a local before the null check, so a handler removed on another
		/// thread between the check and the call cannot cause a NullReferenceException.
		/// </summary>
		protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors { get; }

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

		public bool IsInvalid { get; }

		[Browsable(false)]
		public unsafe ISortPopup.IEditableSortDirection* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetModel();
			}
		}

		/// <summary>
		/// Skips a destroyer already in the invocation list, since delegates match by target and
		/// method. Each destroyer is therefore added once, in order of first registration.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Runs DestroyModel, then disposes the observer handle, then the model handle,
				// each in a finally so later steps run if an earlier one throws. Dispose(false)
				// does nothing at this level.
				try
				{
					DestroyModel();
				}
				finally
				{
					try
					{
						((IDisposable)m_spModelObserver).Dispose();
					}
					finally
					{
						((IDisposable)m_spNativeModel).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Suppresses finalization after a full teardown. The handles this object owns keep
		/// finalizers of their own.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
