/*
 * Base for the function-table command view model. It raises PropertyChanged and ErrorsChanged to
 * bindings and holds the native command in a FunctionTableCommandHandle, with an observer handle
 * beside it. RawNativeModel gives the raw pointer. Dispose() calls the virtual Dispose(true), so a
 * derived override runs first and then forwards here. The base then releases managed resources,
 * the observer and the native handle, in that order. The false path only calls
 * ExplicitlyDisposeUnmanagedResources, which does nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;

using MCCore.ViewModels;


namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class FunctionTableCommandViewModelBase : CNCSoftware.MVVM.IViewModelBase, IDisposable
	{
		public virtual event PropertyChangedEventHandler PropertyChanged;
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The delegate is copied to a local first, so a handler removed on another thread
			// between the null test and the call cannot cause a null reference. With no
			// subscribers, nothing happens.
			var handler = this.PropertyChanged;
			if (handler != null) handler( sender, e );
		}
		
		public virtual void RaisePropertyChanged(string propertyName)
		{
			this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors {
		    get;
		}
		public virtual event System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			var handler = this.ErrorsChanged;
			if (handler != null) handler( sender, e );
		}
		
		public bool IsInvalid {
		    get;
		}
		
		protected readonly global::FunctionTableCommandHandle m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly global::FunctionTableCommandObserverHandle m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;
		[Browsable(false)]
		public unsafe global::Cnc.IFunctionTableCommand* RawNativeModel
		{
			get {
				try
				{
					return this.m_spNativeModel.GetHandle();
				}
				finally
				{
					// In a finally, so this instance cannot be collected before the handle has
					// been read.
					GC.KeepAlive(this);
				}
			}
		}
		
		private void ExplicitlyDisposeUnmanagedResources()
		{
		}

		// Dispose() calls Dispose(true)
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ExplicitlyDisposeManagedResources();
				}
				finally
				{
					try
					{
						// The nested finally blocks let each later release run even when an
						// earlier step throws.
						m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							this.m_spNativeModel.Dispose();
						}
						finally
						{

						}
					}
				}
			}
			else
			{
				this.ExplicitlyDisposeUnmanagedResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Dispose(true) has already done the cleanup, so the runtime is told not to finalize
			// this object.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		
		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged( this, new DataErrorsChangedEventArgs( propertyName ) );
		}
		
	}
}
