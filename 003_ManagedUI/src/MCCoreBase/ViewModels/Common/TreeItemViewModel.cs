using System;
using System.ComponentModel;
using ManagedUI.Interop;

namespace MCCoreBase.ViewModels.Common
{
	/// <summary>
	/// One row of a manager's tree (a plane, a group, a level) over its native tree item. Its name
	/// and whether it satisfies the manager's filter are editable values of the item; whether the row
	/// is expanded, selected, selectable, being edited or loading are the item's own values. Each
	/// change of the item is announced under its name. It holds a reference on the item until disposed.
	/// </summary>
	public abstract class TreeItemViewModel : IViewModelBase
	{
		private unsafe NativeLayouts.EditableValueRecord* m_spNativeModel;
		private unsafe NativeLayouts.EditableValueRecord* m_spModelObserver;
		private EditableStringViewModel m_Name;
		private EditableValueViewModel<bool?> m_SatisfiesFilter;

		private sealed class EditableFilterResultViewModel : EditableValueViewModel<bool?>
		{
			public unsafe EditableFilterResultViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
		}

		protected unsafe TreeItemViewModel(IObservableModelProxy* pNativeItem)
		{
			m_spNativeModel = Module1.NewModel<NativeLayouts.EditableValueRecord>(pNativeItem);
			m_spModelObserver = Module1.NewObserver<NativeLayouts.EditableValueRecord>(pNativeItem, new ModelObserverSink(RaisePropertyChanged));
			m_Name = new EditableStringViewModel(Module1.GetEditableValue(pNativeItem, "Name"));
			m_SatisfiesFilter = new EditableFilterResultViewModel(Module1.GetEditableValue(pNativeItem, "SatisfiesFilter"));
		}

		~TreeItemViewModel()
		{
			Dispose(false);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		public virtual void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		public void RaiseErrorsChanged(string propertyName) => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));

		[Browsable(false)]
		public unsafe IObservableModelProxy* RawNativeModel => *(IObservableModelProxy**)m_spNativeModel;

		public EditableStringViewModel Name => m_Name;

		public EditableValueViewModel<bool?> SatisfiesFilter => m_SatisfiesFilter;

		public unsafe bool IsExpanded
		{
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsExpanded");
			set => Module1.SetModelValue(RawNativeModel, "IsExpanded", value);
		}

		public unsafe bool IsSelected
		{
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsSelected");
			set => Module1.SetModelValue(RawNativeModel, "IsSelected", value);
		}

		public unsafe bool IsSelectable
		{
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsSelectable");
			set => Module1.SetModelValue(RawNativeModel, "IsSelectable", value);
		}

		public unsafe bool IsEditing
		{
			get => Module1.GetModelValue<bool>(RawNativeModel, "IsEditing");
			set => Module1.SetModelValue(RawNativeModel, "IsEditing", value);
		}

		public unsafe bool IsLoading => Module1.GetModelValue<bool>(RawNativeModel, "IsLoading");

		/// <summary>
		/// The item's values go first, then the observer, then the item they belong to. All of it is
		/// native, so the finalizer path releases it too; the records are freed once.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Name?.Dispose();
				m_Name = null;
				m_SatisfiesFilter?.Dispose();
				m_SatisfiesFilter = null;
			}
			Module1.ResetObserver(m_spModelObserver);
			Module1.FreeRecord(ref m_spModelObserver);
			Module1.ResetModel(m_spNativeModel);
			Module1.FreeRecord(ref m_spNativeModel);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
