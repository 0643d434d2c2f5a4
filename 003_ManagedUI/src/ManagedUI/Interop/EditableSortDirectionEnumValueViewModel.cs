/*
 * Specializes the editable-value base for the sort direction enum. It turns each native standard
 * or recent value record into a SortDirection, and it lets a view assign the value from a string
 * through AssignValueCommand. The base hands records to AddCollectionValue and
 * RemoveCollectionValue, and Dispose releases this level before the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using MCCore.ViewModels.PlanesManager;

namespace ManagedUI.Interop
{
	public abstract class EditableSortDirectionEnumValueViewModel : EditableValueViewModelBase
	{
		private bool m_IsDisposed;
		private ICommand m_AssignValueCommand;

		private void Destroy()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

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
			ICommand command = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable disposable = command as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Reads and writes the model's value, as the base does.
		/// </summary>
		public override SortPopupViewModel.SortDirection Value { get => base.Value; set => base.Value = value; }

		/// <summary>
		/// Made over the model's editable value; AssignValueCommand runs OnAssignValueCommand. A standard
		/// or recent value of the model holds the enum's number.
		/// </summary>
		protected unsafe EditableSortDirectionEnumValueViewModel(global::Cnc.PlanesManager.Observable.ISortPopup.IEditableSortDirection* pNativeModel) : base(pNativeModel)
		{
			m_AssignValueCommand = new RelayCommand<string>(OnAssignValueCommand);
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		/// <summary>
		/// The record's first pointer-sized field holds the value's model, whose Value is read as
		/// the enum. For example, a record whose model holds Descending adds Descending.
		/// </summary>
		protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SortPopupViewModel.SortDirection> collection, NativeLayouts.PlanesSortDirectionValueRecord* spValue) => collection.Add(Module1.GetModelValue<SortPopupViewModel.SortDirection>(*(void**)spValue, "Value"));

		/// <summary>
		/// Remove drops only the first equal entry, so with Ascending listed twice, one remains. A
		/// value that is not in the collection leaves it unchanged.
		/// </summary>
		protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SortPopupViewModel.SortDirection> collection, NativeLayouts.PlanesSortDirectionValueRecord* spValue) => collection.Remove(Module1.GetModelValue<SortPopupViewModel.SortDirection>(*(void**)spValue, "Value"));

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here: "Ascending" or "0" sets Ascending. "ascending"
			// throws ArgumentException and null throws ArgumentNullException, and in both cases
			// Value is left unchanged.
			Value = (SortPopupViewModel.SortDirection)Enum.Parse(typeof(SortPopupViewModel.SortDirection), value);
		}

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
	}
}
