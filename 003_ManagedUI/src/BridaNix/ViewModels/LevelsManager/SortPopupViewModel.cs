/*
 * Exposes a levels sort popup for UI binding: four on/off sort options, the active sort direction
 * as both a command and an editable value, and a reset command, all built in the constructor from
 * the native model pointer. Each member built there gets a matching destroyer registered with the
 * base. A destroyer clears its field, tells bindings the property changed, and only then disposes
 * the old object. The nested EditableSortDirectionViewModel wraps the direction value. The
 * SortDirection enum is the value type that the editable-value base classes read, write and list.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace BridaNix.ViewModels.LevelsManager
{
	public partial class SortPopupViewModel : SortPopupViewModelBase
	{
		private bool m_IsDisposed;

		/// <summary>
		/// Option wrappers. Each is null once its destroyer has run, so code binding to these
		/// properties must allow null.
		/// </summary>
		private EditableBoolViewModel m_SortByName;

		private EditableBoolViewModel m_SortByLevelNumber;

		private EditableBoolViewModel m_SortByEntityCount;

		private EditableBoolViewModel m_SortByVisibility;

		/// <summary>
		/// The direction has both a command and an editable value built under the same name
		/// "ActiveSortDirection", and each has its own destroyer.
		/// </summary>
		private ICommand m_ActiveSortDirectionCommand;

		private EditableSortDirectionViewModel m_ActiveSortDirection;

		private ICommand m_SortResetCommand;

		/// <summary>
		/// Made over the levels' sort popup model: each option is the model's editable value of the
		/// same name, each command runs the model's function of its name, and each is registered for
		/// teardown.
		/// </summary>
		public unsafe SortPopupViewModel(global::Cnc.LevelsManager.Observable.ISortPopup* pNativeModel)
			: base(pNativeModel)
		{
			m_SortByName = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByName"));
			RegisterPropertyDestroyer(DestroySortByNameProperty);
			m_SortByLevelNumber = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByLevelNumber"));
			RegisterPropertyDestroyer(DestroySortByLevelNumberProperty);
			m_SortByEntityCount = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByEntityCount"));
			RegisterPropertyDestroyer(DestroySortByEntityCountProperty);
			m_SortByVisibility = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "SortByVisibility"));
			RegisterPropertyDestroyer(DestroySortByVisibilityProperty);
			// Commands are built from the base's RawNativeModel, while the editable values use
			// pNativeModel directly.
			m_ActiveSortDirectionCommand = Module1.NewModelCommand(RawNativeModel, "ActiveSortDirection");
			RegisterPropertyDestroyer(DestroyActiveSortDirectionCommandProperty);
			// The cast here is unchecked, so the name must refer to a sort-direction value on the
			// model.
			m_ActiveSortDirection = new EditableSortDirectionViewModel((global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection*)Module1.GetEditableValue(pNativeModel, "ActiveSortDirection"));
			RegisterPropertyDestroyer(DestroyActiveSortDirectionProperty);
			m_SortResetCommand = Module1.NewModelCommand(RawNativeModel, "SortReset");
			RegisterPropertyDestroyer(DestroySortResetCommandProperty);
		}

		public EditableBoolViewModel SortByName
		{
			get
			{
				return m_SortByName;
			}
		}

		/// <summary>
		/// Order matters: the field is nulled and PropertyChanged raised before Dispose, so a
		/// binding that re-reads SortByName gets null rather than a disposed wrapper. If the field
		/// is already null, the null-conditional call skips Dispose.
		/// </summary>
		private void DestroySortByNameProperty()
		{
			// Set before notifying, so the base's flag is already true while PropertyChanged
			// handlers run.
			m_InPropertyDestroyer = true;
			EditableBoolViewModel sortByName = m_SortByName;
			m_SortByName = null;
			RaisePropertyChanged("SortByName");
			sortByName?.Dispose();
			// Keeps this instance reachable until teardown ends, so a finalizer cannot run on it
			// part-way through.
			GC.KeepAlive(this);
		}

		public EditableBoolViewModel SortByLevelNumber
		{
			get
			{
				return m_SortByLevelNumber;
			}
		}

		/// <summary>
		/// Same clear, notify, then dispose order as DestroySortByNameProperty.
		/// </summary>
		private void DestroySortByLevelNumberProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel sortByLevelNumber = m_SortByLevelNumber;
			m_SortByLevelNumber = null;
			RaisePropertyChanged("SortByLevelNumber");
			sortByLevelNumber?.Dispose();
			GC.KeepAlive(this);
		}

		public EditableBoolViewModel SortByEntityCount
		{
			get
			{
				return m_SortByEntityCount;
			}
		}

		private void DestroySortByEntityCountProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel sortByEntityCount = m_SortByEntityCount;
			m_SortByEntityCount = null;
			RaisePropertyChanged("SortByEntityCount");
			sortByEntityCount?.Dispose();
			GC.KeepAlive(this);
		}

		public EditableBoolViewModel SortByVisibility
		{
			get
			{
				return m_SortByVisibility;
			}
		}

		private void DestroySortByVisibilityProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel sortByVisibility = m_SortByVisibility;
			m_SortByVisibility = null;
			RaisePropertyChanged("SortByVisibility");
			sortByVisibility?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("ActiveSortDirectionCommand")]
		public ICommand ActiveSortDirectionCommand
		{
			get
			{
				return m_ActiveSortDirectionCommand;
			}
		}

		/// <summary>
		/// A command is disposed only if it implements IDisposable; otherwise the as-cast yields
		/// null and the call is skipped.
		/// </summary>
		private void DestroyActiveSortDirectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand activeSortDirectionCommand = m_ActiveSortDirectionCommand;
			m_ActiveSortDirectionCommand = null;
			RaisePropertyChanged("ActiveSortDirectionCommand");
			(activeSortDirectionCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		public EditableSortDirectionViewModel ActiveSortDirection
		{
			get
			{
				return m_ActiveSortDirection;
			}
		}

		/// <summary>
		/// Same clear, notify, then dispose order, for the direction's editable value.
		/// </summary>
		private void DestroyActiveSortDirectionProperty()
		{
			m_InPropertyDestroyer = true;
			EditableSortDirectionViewModel activeSortDirection = m_ActiveSortDirection;
			m_ActiveSortDirection = null;
			RaisePropertyChanged("ActiveSortDirection");
			activeSortDirection?.Dispose();
			GC.KeepAlive(this);
		}

		[DisplayName("SortResetCommand")]
		public ICommand SortResetCommand
		{
			get
			{
				return m_SortResetCommand;
			}
		}

		private void DestroySortResetCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand sortResetCommand = m_SortResetCommand;
			m_SortResetCommand = null;
			RaisePropertyChanged("SortResetCommand");
			(sortResetCommand as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// With disposing true, the flag is set and base.Dispose(true) follows in a finally, so the
		/// base's teardown still runs if the try block throws. With false, only the base's
		/// finalizer path runs.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					m_IsDisposed = true;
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

		public partial class EditableSortDirectionViewModel : AssignableEditableValue
		{
			private bool m_IsDisposed;

			/// <summary>
			/// Adds nothing to AssignableEditableValue except the native interface type its
			/// constructor takes.
			/// </summary>
			public unsafe EditableSortDirectionViewModel(global::Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) : base(pNativeModel) { }

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						m_IsDisposed = true;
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
		}

		/// <summary>
		/// By C#'s default numbering, Ascending is 0 and Descending is 1.
		/// </summary>
		public enum SortDirection
		{
			Ascending,
			Descending
		}
	}
}
