/*
 * Base for view models over a native planes manager. It owns the model handle and a model
 * observer, raises PropertyChanged and ErrorsChanged, and collects the property destroyers that
 * derived classes register. Dispose(true) runs DestroyModel, then disposes the observer, then the
 * handle.
 */
using System;
using System.ComponentModel;
using Cnc.PlanesManager.Observable;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativePlanesManagerViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		/// <summary>
		/// RawNativeModel reads the planes manager pointer through this handle on every access.
		/// </summary>
		protected readonly NativePlanesManagerHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly NativePlanesManagerObserver m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;

		public virtual event PropertyChangedEventHandler PropertyChanged;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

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

		public bool IsInvalid { get; }

		[Browsable(false)]
		public unsafe IPlanesManager* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetPlanesManager();
			}
		}

		/// <summary>
		/// Delegates compare equal by target and method, so registering the same instance method
		/// twice adds it once. For example, two calls with DestroySortByNameProperty leave one
		/// entry. Registered destroyers keep their order in the invocation list.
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
				// The handle is disposed in the innermost finally, so it is released even if
				// DestroyModel or the observer's Dispose throws. With disposing false, nothing is
				// done here.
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

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
	}
}
