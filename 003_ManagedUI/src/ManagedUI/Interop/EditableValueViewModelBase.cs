/*
 * Wraps one native editable sort-direction value for binding. Value and the flag properties are
 * read and written through the model by name on each access. The standard and recent values are
 * mirrored into two observable collections that native observers keep current. Each observer calls
 * the abstract AddCollectionValue or RemoveCollectionValue with a native value record, leaving the
 * derived class to turn it into an enum. On Dispose(true) the observers are released first, then
 * the base model, then the observer handles themselves.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using MCCore.ViewModels.PlanesManager;

namespace ManagedUI.Interop
{
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueViewModelBase : NativeSortDirectionViewModelBase, IDisposable
	{
		private bool m_IsDisposed;
		private ICommand m_EnterKeyCommand;
		private ICommand m_DeleteCommand;
		/// <summary>
		/// The observer callbacks read these fields each time they run. A collection assigned
		/// through StandardValues or RecentValues therefore receives later model changes, while the
		/// old one stops changing.
		/// </summary>
		private ObservableCollection<SortPopupViewModel.SortDirection> m_StandardValues;
		private ObservableCollection<SortPopupViewModel.SortDirection> m_RecentValues;
		private readonly NativeValuesObserver m_spStandardValuesObserver;
		private readonly NativeValuesObserver m_spRecentValuesObserver;

		/// <summary>
		/// Made over the model's editable value; the standard and recent values follow the model's,
		/// each added or removed through AddCollectionValue and RemoveCollectionValue.
		/// </summary>
		protected unsafe EditableValueViewModelBase(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) : base(pNativeModel)
		{
			// Both collections exist before the observers are created, so each callback finds its
			// collection in place.
			m_StandardValues = new System.Collections.ObjectModel.ObservableCollection<SortPopupViewModel.SortDirection>();
			m_RecentValues = new System.Collections.ObjectModel.ObservableCollection<SortPopupViewModel.SortDirection>();
			m_spStandardValuesObserver = new NativeValuesObserver(pNativeModel, "StandardValues", spValue => AddCollectionValue(m_StandardValues, (NativeLayouts.PlanesSortDirectionValueRecord*)spValue), spValue => RemoveCollectionValue(m_StandardValues, (NativeLayouts.PlanesSortDirectionValueRecord*)spValue));
			m_spRecentValuesObserver = new NativeValuesObserver(pNativeModel, "RecentValues", spValue => AddCollectionValue(m_RecentValues, (NativeLayouts.PlanesSortDirectionValueRecord*)spValue), spValue => RemoveCollectionValue(m_RecentValues, (NativeLayouts.PlanesSortDirectionValueRecord*)spValue));
		}

		/// <summary>
		/// The override receives the collection and the native record that the observer passes in,
		/// and adds the matching enum value.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<SortPopupViewModel.SortDirection> collection, NativeLayouts.PlanesSortDirectionValueRecord* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SortPopupViewModel.SortDirection> collection, NativeLayouts.PlanesSortDirectionValueRecord* spValue);

		/// <summary>
		/// Passes each observer's native pointer to ReleaseValuesObserver and then resets its
		/// handle, standard before recent. The managed handles themselves are disposed later in
		/// Dispose.
		/// </summary>
		private unsafe void DestroyObservers()
		{
			NativeMethods.ReleaseValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			NativeMethods.ReleaseValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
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
			ICommand command = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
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

		[Category("EditableValue")]
		public virtual unsafe SortPopupViewModel.SortDirection Value
		{
			get
			{
				// Each read goes to the model, so Value reflects a change made natively. Each set
				// writes through without raising PropertyChanged here.
				return Module1.GetModelValue<SortPopupViewModel.SortDirection>(RawNativeModel, "Value");
			}
			set
			{
				Module1.SetModelValue(RawNativeModel, "Value", value);
			}
		}

		/// <summary>
		/// The flags below all work alike: each get and set passes the name to Module1 against
		/// RawNativeModel, with no local copy.
		/// </summary>
		[Category("EditableValue")]
		public unsafe bool IsEnabled { get => Module1.GetModelValue<bool>(RawNativeModel, "IsEnabled"); set => Module1.SetModelValue(RawNativeModel, "IsEnabled", value); }

		[Category("EditableValue")]
		public unsafe bool IsReadOnly { get => Module1.GetModelValue<bool>(RawNativeModel, "IsReadOnly"); set => Module1.SetModelValue(RawNativeModel, "IsReadOnly", value); }

		[Category("EditableValue")]
		public unsafe bool IsHardLocked { get => Module1.GetModelValue<bool>(RawNativeModel, "IsHardLocked"); set => Module1.SetModelValue(RawNativeModel, "IsHardLocked", value); }

		[Category("EditableValue")]
		public unsafe bool IsSoftLocked { get => Module1.GetModelValue<bool>(RawNativeModel, "IsSoftLocked"); set => Module1.SetModelValue(RawNativeModel, "IsSoftLocked", value); }

		[Category("EditableValue")]
		public unsafe bool HasSyntaxError { get => Module1.GetModelValue<bool>(RawNativeModel, "HasSyntaxError"); set => Module1.SetModelValue(RawNativeModel, "HasSyntaxError", value); }

		[Category("EditableValue")]
		public unsafe bool HasValue { get => Module1.GetModelValue<bool>(RawNativeModel, "HasValue"); set => Module1.SetModelValue(RawNativeModel, "HasValue", value); }

		[Category("EditableValue")]
		public ObservableCollection<SortPopupViewModel.SortDirection> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			// Replaces the collection without raising PropertyChanged, so a binding keeps showing
			// the old collection until it reads the property again.
			set
			{
				m_StandardValues = value;
			}
		}

		[Category("EditableValue")]
		public unsafe bool UseRecentValues { get => Module1.GetModelValue<bool>(RawNativeModel, "UseRecentValues"); set => Module1.SetModelValue(RawNativeModel, "UseRecentValues", value); }

		[Category("EditableValue")]
		public unsafe bool CanRemoveRecentValues { get => Module1.GetModelValue<bool>(RawNativeModel, "CanRemoveRecentValues"); set => Module1.SetModelValue(RawNativeModel, "CanRemoveRecentValues", value); }

		[Category("EditableValue")]
		public ObservableCollection<SortPopupViewModel.SortDirection> RecentValues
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
		/// Shows the current model value in braces, for example "{Descending}" when the model holds
		/// 1.
		/// </summary>
		protected virtual string DebuggerDisplay
		{
			get
			{
				return "{" + Value.ToString() + "}";
			}
		}

		/// <summary>
		/// Nested finally blocks make each later step run even if an earlier one throws. The order
		/// is: release the native observers, base.Dispose(true), dispose the recent observer
		/// handle, then the standard one. From a finalizer only base.Dispose(false) runs, leaving
		/// the observer handles to their own finalizers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyObservers();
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
							((IDisposable)m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							((IDisposable)m_spStandardValuesObserver).Dispose();
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
