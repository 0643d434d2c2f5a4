/*
 * Base view model over a native quick mask graphics overlay panel, built like the auto cursor
 * position base. It raises PropertyChanged and ErrorsChanged, keeps a chain of registered property
 * destroyers, and owns a panel handle plus a panel observer handle. RawNativeModel yields the
 * panel pointer through the handle's GetPanel. Dispose(true) destroys the native model, then
 * disposes the observer handle and the panel handle, each step in a finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Markup;
using System.Windows;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Timers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xaml;
using System.Media;
using System.Windows.Media.Animation;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class OverlayViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private bool m_IsDisposed;

		private PropertyChangedEventHandler PropertyChangedEvent;

		public virtual event PropertyChangedEventHandler PropertyChanged {
			// Add and remove are Synchronized, so they lock on this instance and concurrent
			// changes to the handler list are serialized.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				this.PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Combine(this.PropertyChangedEvent, value);
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				this.PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Remove(this.PropertyChangedEvent, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.PropertyChangedEvent?.Invoke(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Raised with this object as sender. If no one is subscribed, nothing happens.
			this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedEvent;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				this.ErrorsChangedEvent = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(this.ErrorsChangedEvent, value);
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				this.ErrorsChangedEvent = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(this.ErrorsChangedEvent, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			this.ErrorsChangedEvent?.Invoke(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe global::IGraphicsOverlayQuickMaskPanel *RawNativeModel
		{
			get {
				// GetPanel reads the panel pointer stored at the start of the handle's native
				// record. KeepAlive holds this object until that read is done.
				global::IGraphicsOverlayQuickMaskPanel* result = this.m_spNativeModel.GetPanel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly global::QuickMaskPanelObserverHandle m_spModelObserver;

		protected readonly global::QuickMaskPanelHandle m_spNativeModel;

		private Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer already present, with the same target and method, is not added again, so
			// it appears once in the chain.
			if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				this.m_PropertyDestroyer = (Action)System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
			}

			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try {
					// The native model is destroyed first. The nested finally blocks then dispose
					// the observer handle and the panel handle even if an earlier step throws.
					this.DestroyNativeModel();
				}
				finally {
					try {
						this.m_spModelObserver.Dispose();
					}
					finally {
						try {
							this.m_spNativeModel.Dispose();
						}
						finally { }
					}
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);

			// Stops the runtime from finalizing this object once it has been disposed explicitly.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
