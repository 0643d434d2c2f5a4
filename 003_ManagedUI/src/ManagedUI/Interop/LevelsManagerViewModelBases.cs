/*
 * Managed wrappers over native levels-manager objects, used for UI binding. NativeModelViewModel
 * and NativeLevelsManagerViewModel each hold a native handle and a model observer, raise
 * PropertyChanged and ErrorsChanged, collect property destroyers, and tear down the native model,
 * the observer and then the handle. EditableValueBase adds an editable SortDirection value whose
 * scalar properties read and write the native model by name. It keeps StandardValues and
 * RecentValues in step through two NativeValueObserver callbacks. AssignableEditableValue supplies
 * how a native record becomes a SortDirection and adds a string-driven assign command. The small
 * handle and observer classes read a pointer from their native record and route reset and disposal
 * to native calls.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Cnc.LevelsManager.Observable;
using BridaNix.ViewModels.LevelsManager;
using SortDirection = BridaNix.ViewModels.LevelsManager.SortPopupViewModel.SortDirection;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Subscriber list for PropertyChanged. It is null when no handler is attached, which
		/// raise_PropertyChanged treats as nothing to do.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Owns the native model. RawNativeModel reads its pointer through GetNativeDirection, and
		/// Dispose releases it last.
		/// </summary>
		protected readonly SortDirectionHandle m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set by derived destroyer methods before they raise PropertyChanged.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly SortDirectionObserver m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast delegate of destroyers; null until the first RegisterPropertyDestroyer call.
		/// </summary>
		private Action m_PropertyDestroyer;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while the delegate is recombined. Delegate.Combine with a null list
			// returns the new handler alone.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Handlers run on the caller's thread in subscription order; with none attached,
			// nothing happens.
			m_PropertyChanged?.Invoke(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Get-only auto-property. The U1 attribute marshals the bool as one byte across interop.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			m_ErrorsChanged?.Invoke(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[Browsable(false)]
		public unsafe Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* RawNativeModel
		{
			get
			{
				// KeepAlive after the read stops this object, and the handle it owns, from being
				// finalized while GetNativeDirection is running.
				Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* result = m_spNativeModel.GetNativeDirection();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Adds the destroyer only if an equal delegate is not already present. Delegate equality
		/// compares target and method, so registering DestroySortByNameProperty twice for one
		/// instance leaves one entry, while the same method on another instance is added. A
		/// multicast delegate calls its entries in the order they were combined.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Does work only when disposing. The nested finally blocks run the steps in the order
		/// native model, model observer, native handle, and each step still runs if an earlier one
		/// throws. With disposing false, nothing is released here.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseNativeModel();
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
		}

		/// <summary>
		/// Runs all teardown through Dispose(true), then suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

namespace ManagedUI.Interop
{
	public sealed partial class NativeValueObserver : IDisposable
	{
		/// <summary>
		/// Points at a native record whose first field holds the observer pointer.
		/// </summary>
		private unsafe NativeLayouts.SortDirectionValuesObserverRecord* pPtr;

		[SpecialName]
		public unsafe ValueCollectionObserver* op_MemberSelection()
		{
			// Reads the record's first field as a 64-bit value and casts it back to a pointer.
			long result = *(long*)pPtr;
			GC.KeepAlive(this);
			return (ValueCollectionObserver*)result;
		}

		public unsafe void reset()
		{
			// EditableValueBase calls this right after DetachValueObserver for each observer.
			global::NativeMethods.ResetValueObserver(pPtr);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Disposing releases through ReleaseObserver; the finalizer path uses FinalizeObserver
		/// instead.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseObserver();
				return;
			}
			FinalizeObserver();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

namespace ManagedUI.Interop
{
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueBase : NativeModelViewModel, IDisposable
	{
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		/// <summary>
		/// Replaceable through the setters. The observer callbacks read these fields at the time
		/// they run, so a replacement collection receives later additions and removals.
		/// </summary>
		private ObservableCollection<SortDirection> m_StandardValues;

		private ObservableCollection<SortDirection> m_RecentValues;

		/// <summary>
		/// One observer per native collection. Both are disposed last in Dispose, after the base's
		/// teardown.
		/// </summary>
		private readonly NativeValueObserver m_spStandardValuesObserver;

		private readonly NativeValueObserver m_spRecentValuesObserver;

		/// <summary>
		/// Made over the model's editable value; the standard and recent values follow the model's,
		/// each added or removed through AddCollectionValue and RemoveCollectionValue.
		/// </summary>
		protected unsafe EditableValueBase(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) : base(pNativeModel)
		{
			// The collections are created before the observers, so they exist whenever an
			// observer's callback runs.
			m_StandardValues = new System.Collections.ObjectModel.ObservableCollection<SortDirection>();
			m_RecentValues = new System.Collections.ObjectModel.ObservableCollection<SortDirection>();
			// Each observer gets an add callback and a remove callback. Each callback casts the
			// native value to a value record and passes it, with the matching collection, to the
			// abstract handlers that AssignableEditableValue implements.
			m_spStandardValuesObserver = new NativeValueObserver(pNativeModel, "StandardValues", spValue => AddCollectionValue(m_StandardValues, (NativeLayouts.SortDirectionValueRecord*)spValue), spValue => RemoveCollectionValue(m_StandardValues, (NativeLayouts.SortDirectionValueRecord*)spValue));
			m_spRecentValuesObserver = new NativeValueObserver(pNativeModel, "RecentValues", spValue => AddCollectionValue(m_RecentValues, (NativeLayouts.SortDirectionValueRecord*)spValue), spValue => RemoveCollectionValue(m_RecentValues, (NativeLayouts.SortDirectionValueRecord*)spValue));
		}

		/// <summary>
		/// Implementations turn the record into a SortDirection. Observer callbacks call them with
		/// the collection to change.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<SortDirection> collection, NativeLayouts.SortDirectionValueRecord* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SortDirection> collection, NativeLayouts.SortDirectionValueRecord* spValue);

		/// <summary>
		/// Detaches each native observer and then resets its handle, standard values first. Called
		/// at the start of Dispose(true), before the base releases the native model.
		/// </summary>
		private unsafe void ReleaseValueObservers()
		{
			global::NativeMethods.DetachValueObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::NativeMethods.DetachValueObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			(enterKeyCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		/// <summary>
		/// Each get and set goes to the model's value named "Value". Nothing is cached here, so a
		/// get always reflects the model's current state.
		/// </summary>
		[Category("EditableValue")]
		public virtual unsafe SortDirection Value
		{
			get
			{
				return Module1.GetModelValue<SortDirection>(RawNativeModel, "Value");
			}
			set
			{
				Module1.SetModelValue(RawNativeModel, "Value", value);
			}
		}

		/// <summary>
		/// Each flag below maps one to one to the model value of the same name, read or written on
		/// every access.
		/// </summary>
		[Category("EditableValue")]
		public unsafe bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsEnabled");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "IsEnabled", value);
		}

		[Category("EditableValue")]
		public unsafe bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsReadOnly");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "IsReadOnly", value);
		}

		[Category("EditableValue")]
		public unsafe bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsHardLocked");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "IsHardLocked", value);
		}

		[Category("EditableValue")]
		public unsafe bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsSoftLocked");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "IsSoftLocked", value);
		}

		[Category("EditableValue")]
		public unsafe bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "HasSyntaxError");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "HasSyntaxError", value);
		}

		[Category("EditableValue")]
		public unsafe bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "HasValue");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "HasValue", value);
		}

		[Category("EditableValue")]
		public ObservableCollection<SortDirection> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			set
			{
				m_StandardValues = value;
			}
		}

		[Category("EditableValue")]
		public unsafe bool UseRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "UseRecentValues");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "UseRecentValues", value);
		}

		[Category("EditableValue")]
		public unsafe bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get => Module1.GetModelValue<bool>(RawNativeModel, "CanRemoveRecentValues");
			[param: MarshalAs(UnmanagedType.U1)]
			set => Module1.SetModelValue(RawNativeModel, "CanRemoveRecentValues", value);
		}

		[Category("EditableValue")]
		public ObservableCollection<SortDirection> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}

		/// <summary>
		/// The debugger shows this in braces, for example {Descending} when Value is Descending.
		/// Evaluating it reads the native model.
		/// </summary>
		protected virtual string DebuggerDisplay
		{
			get
			{
				string result = "{" + Value.ToString() + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Teardown order: detach the observers, run the base's teardown of model, observer and
		/// handle, then dispose the recent and standard value observers. Each step sits in a
		/// finally, so later steps still run if one throws. Without disposing, only the base's path
		/// runs.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseValueObservers();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							try
							{
								m_spStandardValuesObserver.Dispose();
							}
							finally
							{
							}
						}
					}
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	/// <summary>
	/// Supplies the SortDirection conversion the base needs and a command that sets Value from
	/// text.
	/// </summary>
	public abstract class AssignableEditableValue : EditableValueBase
	{
		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand assignValueCommand = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			(assignValueCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		public override SortDirection Value { get => base.Value; set => base.Value = value; }

		/// <summary>
		/// Made over the model's editable value; AssignValueCommand runs OnAssignValueCommand. A standard
		/// or recent value of the model holds the enum's number.
		/// </summary>
		protected unsafe AssignableEditableValue(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) : base(pNativeModel)
		{
			// The command passes its string parameter to OnAssignValueCommand. The destroyer is
			// registered so the command is cleared with the other properties, and disposed if it
			// is disposable.
			m_AssignValueCommand = new RelayCommand<string>(OnAssignValueCommand);
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		/// <summary>
		/// Reads the record's first field as the value's own model pointer and appends that model's
		/// "Value", so items keep the order in which the observer reported them.
		/// </summary>
		protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SortDirection> collection, NativeLayouts.SortDirectionValueRecord* spValue) => collection.Add(Module1.GetModelValue<SortDirection>(*(void**)spValue, "Value"));

		/// <summary>
		/// Remove drops only the first equal item and does nothing if none matches. For example,
		/// [Ascending, Descending, Ascending] minus Ascending leaves [Descending, Ascending].
		/// </summary>
		protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SortDirection> collection, NativeLayouts.SortDirectionValueRecord* spValue) => collection.Remove(Module1.GetModelValue<SortDirection>(*(void**)spValue, "Value"));

		/// <summary>
		/// Enum.Parse accepts a name or a number, case-sensitively: "Descending" and "1" both give
		/// Descending. A number outside the enum, such as "5", still parses and is written as is.
		/// An unknown name throws ArgumentException and null throws ArgumentNullException, and in
		/// both cases Value is not set.
		/// </summary>
		private void OnAssignValueCommand(string value)
		{
			Value = (SortDirection)Enum.Parse(SortDirection.Ascending.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// base.Dispose(true) sits in a finally, so the editable-value teardown runs
					// whatever happens above.
					base.Dispose(true);
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
public sealed partial class NativeLevelsManagerHandle : IDisposable
{
	/// <summary>
	/// Native record whose first field holds the levels manager pointer.
	/// </summary>
	private unsafe NativeLayouts.NativeLevelsManagerRecord* pPtr;

	/// <summary>
	/// Same read as op_MemberSelection: the first 64-bit field, cast to a pointer.
	/// </summary>
	public unsafe ILevelsManager* GetLevelsManager()
	{
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ILevelsManager*)result;
	}

	[SpecialName]
	public unsafe ILevelsManager* op_MemberSelection()
	{
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ILevelsManager*)result;
	}

	public unsafe void reset()
	{
		// KeepAlive stops this handle from being finalized while the native reset runs.
		NativeMethods.ResetLevelsManager(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Disposing releases through ReleaseHandle; the finalizer path uses FinalizeHandle.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseHandle();
			return;
		}
		FinalizeHandle();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class NativeStateObserver : IDisposable
{
	/// <summary>
	/// Native observer record. Only reset and disposal are exposed for it.
	/// </summary>
	private unsafe NativeLayouts.NativeStateObserverRecord* pPtr;

	public unsafe void reset()
	{
		NativeMethods.ResetStateObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Disposing uses ReleaseObserver; otherwise FinalizeObserver runs.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseObserver();
			return;
		}
		FinalizeObserver();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}


namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeLevelsManagerViewModel : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Same event, destroyer and teardown scheme as NativeModelViewModel, but this handle
		/// yields an ILevelsManager pointer.
		/// </summary>
		protected readonly NativeLevelsManagerHandle m_spNativeModel;

		protected unsafe global::IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly NativeStateObserver m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Synchronized locks on this instance while the handler list is recombined.
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			m_PropertyChanged?.Invoke(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			m_ErrorsChanged?.Invoke(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[Browsable(false)]
		public unsafe ILevelsManager* RawNativeModel
		{
			get
			{
				// KeepAlive prevents the handle from being finalized while GetLevelsManager runs.
				ILevelsManager* result = m_spNativeModel.GetLevelsManager();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Adds a destroyer only once per equal delegate, keeping registration order.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same order as NativeModelViewModel: native model, then observer, then handle, each step
		/// in a finally.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseNativeModel();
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
		}

		/// <summary>
		/// Suppresses finalization after a full Dispose(true).
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
