/*
 * Exposes the planes manager's sort popup for binding: seven on/off sort keys and the active sort
 * direction as child view models, four commands, and the prefix and suffix for new linked planes
 * with their lock flags. The constructor builds each child and command from the native model and
 * registers one destroyer for each. Every destroyer clears its field, raises PropertyChanged for
 * it and only then disposes the old object. Plain values are not cached; they are read and written
 * through Module1 by name on each access. A nested view model carries the sort direction, which is
 * held as the enum declared here.
 */
using System;
using System.Windows.Input;
using ManagedUI.Interop;
using Cnc.PlanesManager.Observable;

namespace MCCore.ViewModels.PlanesManager
{
	public partial class SortPopupViewModel : NativeSortModelViewModel
	{
		private bool m_IsDisposed;
		/// <summary>
		/// Child view models over the model's editable values. Each is created in the constructor
		/// and set to null by its destroyer before it is disposed.
		/// </summary>
		private EditableBoolViewModel m_SortByName;
		private EditableBoolViewModel m_SortByWorkOffset;
		private EditableBoolViewModel m_SortByGnomonState;
		private EditableBoolViewModel m_SortBySectionViewState;
		private EditableBoolViewModel m_SortByCoordinateType;
		private EditableBoolViewModel m_SortByLockedState;
		private EditableBoolViewModel m_SortByLinkedType;
		/// <summary>
		/// Commands come from Module1.NewModelCommand. On teardown a command is disposed only if it
		/// implements IDisposable.
		/// </summary>
		private ICommand m_ActiveSortDirectionCommand;
		private EditableSortDirectionViewModel m_ActiveSortDirection;
		private ICommand m_SortResetCommand;
		private ICommand m_LockPrefixCommand;
		private ICommand m_LockSuffixCommand;

		/// <summary>
		/// Made over the planes' sort popup model: each key is the model's editable value of the same
		/// name, ActiveSortDirection its direction; ActiveSortDirectionCommand and SortResetCommand run
		/// the model's functions of those names, LockPrefixCommand and LockSuffixCommand its LockPrefix and
		/// LockSuffix. Each is registered for teardown.
		/// </summary>
		public unsafe SortPopupViewModel(global::Cnc.PlanesManager.Observable.ISortPopup* pNativeModel) : base(pNativeModel)
		{
			// Each field is filled before its destroyer is registered. The twelve destroyers join
			// m_PropertyDestroyer in this order, and a method that is already registered is not
			// added again.
			m_SortByName = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByName"));
			RegisterPropertyDestroyer(DestroySortByNameProperty);
			m_SortByWorkOffset = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByWorkOffset"));
			RegisterPropertyDestroyer(DestroySortByWorkOffsetProperty);
			m_SortByGnomonState = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByGnomonState"));
			RegisterPropertyDestroyer(DestroySortByGnomonStateProperty);
			m_SortBySectionViewState = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortBySectionViewState"));
			RegisterPropertyDestroyer(DestroySortBySectionViewStateProperty);
			m_SortByCoordinateType = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByCoordinateType"));
			RegisterPropertyDestroyer(DestroySortByCoordinateTypeProperty);
			m_SortByLockedState = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByLockedState"));
			RegisterPropertyDestroyer(DestroySortByLockedStateProperty);
			m_SortByLinkedType = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByLinkedType"));
			RegisterPropertyDestroyer(DestroySortByLinkedTypeProperty);
			// Commands go through RawNativeModel, while the editable values use pNativeModel
			// directly. The name ActiveSortDirection is used both for this command and, on the
			// next step, for the editable direction value.
			m_ActiveSortDirectionCommand = Module1.NewModelCommand(RawNativeModel, "ActiveSortDirection");
			RegisterPropertyDestroyer(DestroyActiveSortDirectionCommandProperty);
			// The pointer from GetEditableValue is cast to the direction interface. The model's
			// value named ActiveSortDirection must be of that type for the nested view model to
			// read it.
			m_ActiveSortDirection = new EditableSortDirectionViewModel((global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection*)Module1.GetEditableValue(pNativeModel, "ActiveSortDirection"));
			RegisterPropertyDestroyer(DestroyActiveSortDirectionProperty);
			m_SortResetCommand = Module1.NewModelCommand(RawNativeModel, "SortReset");
			RegisterPropertyDestroyer(DestroySortResetCommandProperty);
			m_LockPrefixCommand = Module1.NewModelCommand(RawNativeModel, "LockPrefix");
			RegisterPropertyDestroyer(DestroyLockPrefixCommandProperty);
			m_LockSuffixCommand = Module1.NewModelCommand(RawNativeModel, "LockSuffix");
			RegisterPropertyDestroyer(DestroyLockSuffixCommandProperty);
		}

		public EditableBoolViewModel SortByName
		{
			get
			{
				return m_SortByName;
			}
		}

		public EditableBoolViewModel SortByWorkOffset
		{
			get
			{
				return m_SortByWorkOffset;
			}
		}

		public EditableBoolViewModel SortByGnomonState
		{
			get
			{
				return m_SortByGnomonState;
			}
		}

		public EditableBoolViewModel SortBySectionViewState
		{
			get
			{
				return m_SortBySectionViewState;
			}
		}

		public EditableBoolViewModel SortByCoordinateType
		{
			get
			{
				return m_SortByCoordinateType;
			}
		}

		public EditableBoolViewModel SortByLockedState
		{
			get
			{
				return m_SortByLockedState;
			}
		}

		public EditableBoolViewModel SortByLinkedType
		{
			get
			{
				return m_SortByLinkedType;
			}
		}

		public EditableSortDirectionViewModel ActiveSortDirection
		{
			get
			{
				return m_ActiveSortDirection;
			}
		}

		/// <summary>
		/// The direction is read from and written to the model as this enum: Ascending is 0 and
		/// Descending is 1. AssignValueCommand parses its string by name or by number, so
		/// "Descending" gives 1 and "0" gives Ascending.
		/// </summary>
		public enum SortDirection
		{
			Ascending = 0,
			Descending = 1,
		}

		[System.ComponentModel.DisplayName("ActiveSortDirectionCommand")]
		public ICommand ActiveSortDirectionCommand
		{
			get
			{
				return m_ActiveSortDirectionCommand;
			}
		}

		[System.ComponentModel.DisplayName("SortResetCommand")]
		public ICommand SortResetCommand
		{
			get
			{
				return m_SortResetCommand;
			}
		}

		/// <summary>
		/// The prefix the model puts before the name of a new linked (child) plane.
		/// </summary>
		public unsafe string PlanePrefixChildren
		{
			get
			{
				// Each get reads the model again by name, and each set writes straight through.
				// The setter raises no PropertyChanged here.
				return Module1.GetModelValue<string>(RawNativeModel, "PlanePrefixChildren");
			}
			set
			{
				Module1.SetModelValue(RawNativeModel, "PlanePrefixChildren", value);
			}
		}

		/// <summary>
		/// There is no setter; the value comes from the model on each read.
		/// </summary>
		public unsafe bool PlanePrefixIsLocked
		{
			get
			{
				return Module1.GetModelValue<bool>(RawNativeModel, "PlanePrefixIsLocked");
			}
		}

		/// <summary>
		/// The suffix the model puts after the name of a new linked (child) plane.
		/// </summary>
		public unsafe string PlaneSuffixChildren
		{
			get
			{
				return Module1.GetModelValue<string>(RawNativeModel, "PlaneSuffixChildren");
			}
			set
			{
				Module1.SetModelValue(RawNativeModel, "PlaneSuffixChildren", value);
			}
		}

		public unsafe bool PlaneSuffixIsLocked
		{
			get
			{
				return Module1.GetModelValue<bool>(RawNativeModel, "PlaneSuffixIsLocked");
			}
		}

		[System.ComponentModel.DisplayName("LockPrefixCommand")]
		public ICommand LockPrefixCommand
		{
			get
			{
				return m_LockPrefixCommand;
			}
		}

		[System.ComponentModel.DisplayName("LockSuffixCommand")]
		public ICommand LockSuffixCommand
		{
			get
			{
				return m_LockSuffixCommand;
			}
		}

		/// <summary>
		/// Only the first call changes m_IsDisposed; later calls find it already set.
		/// </summary>
		private void Destroy()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Each destroyer below follows the same order: flag m_InPropertyDestroyer, take the field,
		/// set it to null, raise PropertyChanged, then dispose. Raising the change before disposing
		/// means a binding that rereads SortByName gets null rather than an object that is already
		/// disposed.
		/// </summary>
		private void DestroySortByNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel viewModel = m_SortByName;
			m_SortByName = null;
			RaisePropertyChanged("SortByName");
			// A second run finds the field null and only raises the change again.
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		private void DestroySortByWorkOffsetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel viewModel = m_SortByWorkOffset;
			m_SortByWorkOffset = null;
			RaisePropertyChanged("SortByWorkOffset");
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		private void DestroySortByGnomonStateProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel viewModel = m_SortByGnomonState;
			m_SortByGnomonState = null;
			RaisePropertyChanged("SortByGnomonState");
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		private void DestroySortBySectionViewStateProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel viewModel = m_SortBySectionViewState;
			m_SortBySectionViewState = null;
			RaisePropertyChanged("SortBySectionViewState");
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		private void DestroySortByCoordinateTypeProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel viewModel = m_SortByCoordinateType;
			m_SortByCoordinateType = null;
			RaisePropertyChanged("SortByCoordinateType");
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		private void DestroySortByLockedStateProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel viewModel = m_SortByLockedState;
			m_SortByLockedState = null;
			RaisePropertyChanged("SortByLockedState");
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		private void DestroySortByLinkedTypeProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel viewModel = m_SortByLinkedType;
			m_SortByLinkedType = null;
			RaisePropertyChanged("SortByLinkedType");
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Commands are typed only as ICommand, so the destroyer disposes one only when the object
		/// implements IDisposable. Otherwise the command is just dropped.
		/// </summary>
		private void DestroyActiveSortDirectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_ActiveSortDirectionCommand;
			m_ActiveSortDirectionCommand = null;
			RaisePropertyChanged("ActiveSortDirectionCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Disposing the nested direction view model runs its own Dispose(true) chain down through
		/// the editable-value base, which releases that value's native observers.
		/// </summary>
		private void DestroyActiveSortDirectionProperty()
		{
			m_InPropertyDestroyer = true;
			EditableSortDirectionViewModel viewModel = m_ActiveSortDirection;
			m_ActiveSortDirection = null;
			RaisePropertyChanged("ActiveSortDirection");
			if (viewModel != null)
			{
				viewModel.Dispose();
			}
		}

		private void DestroySortResetCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_SortResetCommand;
			m_SortResetCommand = null;
			RaisePropertyChanged("SortResetCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		private void DestroyLockPrefixCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_LockPrefixCommand;
			m_LockPrefixCommand = null;
			RaisePropertyChanged("LockPrefixCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		private void DestroyLockSuffixCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand command = m_LockSuffixCommand;
			m_LockSuffixCommand = null;
			RaisePropertyChanged("LockSuffixCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// With disposing true, this level's Destroy runs first and base.Dispose(true) runs in
		/// finally, so the base still tears down if Destroy throws. From a finalizer only
		/// base.Dispose(false) runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destroy();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		public partial class EditableSortDirectionViewModel : EditableSortDirectionEnumValueViewModel
		{
			private bool m_IsDisposed;

			public unsafe EditableSortDirectionViewModel(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) : base(pNativeModel) { }

			private void Destroy()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			/// <summary>
			/// This follows the same order as the outer class: its own Destroy, then
			/// base.Dispose(true) in finally. That call goes on to release the value observers and
			/// the native handle.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					try
					{
						Destroy();
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
		};
	};
};
