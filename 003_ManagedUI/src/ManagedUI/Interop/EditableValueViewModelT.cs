using System;
using System.ComponentModel;
using System.Diagnostics;

namespace NativeLayouts
{
	public unsafe struct EditableValueRecord { private void* m_First, m_Second; }
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// One editable value of a model (an option, a name, a number) as its editor shows it. Value reads
	/// the model's value and writing it sets the model's, whose notice then announces Value; the
	/// enabled, read-only, lock, syntax-error and has-value states read through. It holds a reference
	/// on the native value and observes it, each change announced under its name, until disposed.
	/// A view model makes one over its model's value: new EditableBoolViewModel(Module1.GetEditableValue(RawNativeModel, "Name")).
	/// </summary>
	[DebuggerDisplay("{Value}")]
	public abstract class EditableValueViewModel<T> : IViewModelBase
	{
		private unsafe NativeLayouts.EditableValueRecord* m_spNativeModel;
		private unsafe NativeLayouts.EditableValueRecord* m_spModelObserver;

		protected unsafe EditableValueViewModel(IEditableValue* pNativeValue)
		{
			m_spNativeModel = Module1.NewModel<NativeLayouts.EditableValueRecord>(pNativeValue);
			m_spModelObserver = Module1.NewObserver<NativeLayouts.EditableValueRecord>(pNativeValue, new ModelObserverSink(RaisePropertyChanged));
		}

		~EditableValueViewModel()
		{
			Dispose(false);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		public virtual void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		public void RaiseErrorsChanged(string propertyName) => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));

		[Browsable(false)]
		public unsafe IEditableValue* RawNativeModel => *(IEditableValue**)m_spNativeModel;

		[Category("EditableValue")]
		public unsafe T Value
		{
			get => Module1.GetModelValue<T>(RawNativeModel, "Value");
			set => Module1.SetModelValue(RawNativeModel, "Value", value);
		}

		[Category("EditableValue")]
		public unsafe bool IsEnabled => Module1.GetModelValue<bool>(RawNativeModel, "IsEnabled");

		[Category("EditableValue")]
		public unsafe bool IsReadOnly => Module1.GetModelValue<bool>(RawNativeModel, "IsReadOnly");

		[Category("EditableValue")]
		public unsafe bool IsHardLocked => Module1.GetModelValue<bool>(RawNativeModel, "IsHardLocked");

		[Category("EditableValue")]
		public unsafe bool IsSoftLocked => Module1.GetModelValue<bool>(RawNativeModel, "IsSoftLocked");

		[Category("EditableValue")]
		public unsafe bool HasSyntaxError => Module1.GetModelValue<bool>(RawNativeModel, "HasSyntaxError");

		[Category("EditableValue")]
		public unsafe bool HasValue => Module1.GetModelValue<bool>(RawNativeModel, "HasValue");

		/// <summary>
		/// The observer goes before the value it watches; both are native, so the finalizer path
		/// releases them too. The records are freed once.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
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

	public class EditableBoolViewModel : EditableValueViewModel<bool>
	{
		public unsafe EditableBoolViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
	}

	public class EditableStringViewModel : EditableValueViewModel<string>
	{
		public unsafe EditableStringViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
	}

	public class EditableDoubleViewModel : EditableValueViewModel<double>
	{
		public unsafe EditableDoubleViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
	}

	/// <summary>
	/// A colour as the host gives it, by its text ("#AARRGGBB" or a colour's name), which a view's
	/// brush or colour takes as it is.
	/// </summary>
	public class EditableColorViewModel : EditableValueViewModel<string>
	{
		public unsafe EditableColorViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
	}
}
