/*
 * Base view model over a native IEditableAutoCursorPosition. It owns the native model handle and a
 * model observer, raises PropertyChanged and ErrorsChanged for bindings, and collects property
 * destroyers registered by derived classes. Derived classes reach the model through
 * RawNativeModel. Dispose(true) destroys the native model, then disposes the observer, and finally
 * disposes the handle. Alongside it, CollectionValuesObserver wraps a native record that follows
 * one model collection, exposing its observed target and a reset.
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
	public partial class NativeAutoCursorPositionViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private bool m_IsDisposed;

		private PropertyChangedEventHandler PropertyChangedEvent;

		public virtual event PropertyChangedEventHandler PropertyChanged {
			// Synchronized locks on this instance, so concurrent subscribes and unsubscribes do
			// not lose a handler. Delegate.Remove of an absent handler leaves the list unchanged.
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
			// With no subscribers the event field is null and nothing is raised.
			this.PropertyChangedEvent?.Invoke(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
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
		public unsafe global::IEditableAutoCursorPosition *RawNativeModel
		{
			get {
				// KeepAlive keeps this object reachable until the pointer has been read from the
				// handle.
				global::IEditableAutoCursorPosition* result = this.m_spNativeModel.@get();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly global::CursorModelObserver m_spModelObserver;

		protected readonly global::CursorNativeModel m_spNativeModel;

		private Action m_PropertyDestroyer;

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Skips a destroyer already in the invocation list. Delegates compare equal by target
			// and method, so registering the same method of the same instance twice leaves one
			// entry.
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
					// Each teardown step sits in a finally, so later steps run even if an earlier
					// one throws. The model is destroyed before its observer and handle are
					// disposed.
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

			// Tells the runtime not to finalize this object after explicit disposal.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

public sealed partial class CollectionValuesObserver : IDisposable
{
	private unsafe NativeLayouts.CollectionValuesObserverRecord* pPtr;

	[SpecialName]
	public unsafe ManagedUI.Interop.ObservedTarget* op_MemberSelection()
	{
		// The observed target pointer is the first field of the native record.
		ManagedUI.Interop.ObservedTarget* result = *(ManagedUI.Interop.ObservedTarget**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

#pragma warning disable 1591
	public unsafe void reset()
	{
		global::NativeMethods.ResetValuesObserver(this.pPtr);
		GC.KeepAlive(this);
	}
#pragma warning restore 1591

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Dispose(true) destroys the native record, while Dispose(false) calls FinalizePointer
			// instead.
			this.DestroyPointer();
		}
		else
		{
			this.FinalizePointer();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
