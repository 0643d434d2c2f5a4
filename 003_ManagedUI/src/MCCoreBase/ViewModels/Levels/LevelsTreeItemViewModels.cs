using System;
using System.Collections.ObjectModel;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Common;

namespace MCCoreBase.ViewModels.Levels
{
	/// <summary>
	/// The rows under a row of the levels tree, over the item's native children: each child is
	/// wrapped as its row, an added one inserted at its index, a removed one taken out and disposed.
	/// Disposing it lets go of the children and of the rows still in it.
	/// </summary>
	public sealed class LevelsTreeItemCollection<T> : NativeItemCollection<T> where T : TreeItemViewModel
	{
		internal unsafe LevelsTreeItemCollection(IObservableModelProxy* pNativeItem, Func<IntPtr, T> wrap)
			: base(Module1.GetModel<IObservableModelProxy>(pNativeItem, "Children"), wrap)
		{
		}
	}

	/// <summary>
	/// A group of the levels tree: its rows are groups and levels.
	/// </summary>
	public class GroupTreeItemViewModel : TreeItemViewModel
	{
		private LevelsTreeItemCollection<TreeItemViewModel> m_Children;

		public unsafe GroupTreeItemViewModel(IObservableModelProxy* pNativeItem) : base(pNativeItem)
		{
			m_Children = new LevelsTreeItemCollection<TreeItemViewModel>(pNativeItem, LevelTreeItemViewModel.Wrap);
		}

		public ReadOnlyObservableCollection<TreeItemViewModel> Children => m_Children;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Children?.Dispose();
				m_Children = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A level of the levels tree: its number and visibility are editable values of the level; its
	/// entity count and whether it is the active level are the level's own values.
	/// </summary>
	public class LevelTreeItemViewModel : TreeItemViewModel
	{
		private EditableValueViewModel<int> m_LevelNumber;
		private EditableBoolViewModel m_IsVisible;
		private LevelsTreeItemCollection<TreeItemViewModel> m_Children;

		private sealed class EditableLevelNumberViewModel : EditableValueViewModel<int>
		{
			public unsafe EditableLevelNumberViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
		}

		public unsafe LevelTreeItemViewModel(IObservableModelProxy* pNativeItem) : base(pNativeItem)
		{
			m_LevelNumber = new EditableLevelNumberViewModel(Module1.GetEditableValue(pNativeItem, "LevelNumber"));
			m_IsVisible = new EditableBoolViewModel(Module1.GetEditableValue(pNativeItem, "IsVisible"));
			m_Children = new LevelsTreeItemCollection<TreeItemViewModel>(pNativeItem, Wrap);
		}

		/// <summary>
		/// The row of a native item of the levels tree: a level is the item that has a number, any
		/// other is a group.
		/// </summary>
		internal static unsafe TreeItemViewModel Wrap(IntPtr proxy)
		{
			IObservableModelProxy* pNativeItem = (IObservableModelProxy*)proxy;
			if (Module1.GetModelValue<object>(pNativeItem, "LevelNumber") != null)
			{
				return new LevelTreeItemViewModel(pNativeItem);
			}
			return new GroupTreeItemViewModel(pNativeItem);
		}

		public EditableValueViewModel<int> LevelNumber => m_LevelNumber;

		public EditableBoolViewModel IsVisible => m_IsVisible;

		public unsafe int EntityCount => Module1.GetModelValue<int>(RawNativeModel, "EntityCount");

		public unsafe bool IsActive => Module1.GetModelValue<bool>(RawNativeModel, "IsActive");

		public ReadOnlyObservableCollection<TreeItemViewModel> Children => m_Children;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Children?.Dispose();
				m_Children = null;
				m_LevelNumber?.Dispose();
				m_LevelNumber = null;
				m_IsVisible?.Dispose();
				m_IsVisible = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A group as the levels filter lists it: checking it (SatisfiesFilter) lets its levels through
	/// the filter. Its rows are the groups inside it.
	/// </summary>
	public class GroupReferenceViewModel : TreeItemViewModel
	{
		private LevelsTreeItemCollection<GroupReferenceViewModel> m_Children;

		public unsafe GroupReferenceViewModel(IObservableModelProxy* pNativeItem) : base(pNativeItem)
		{
			m_Children = new LevelsTreeItemCollection<GroupReferenceViewModel>(pNativeItem, proxy => new GroupReferenceViewModel((IObservableModelProxy*)proxy));
		}

		public ReadOnlyObservableCollection<GroupReferenceViewModel> Children => m_Children;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Children?.Dispose();
				m_Children = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Makes the level it is given (a row of the levels tree) the active level.
	/// </summary>
	public class ChangeLevelCommand : RelayCommand
	{
		public unsafe ChangeLevelCommand()
			: base(level => Module1.InvokeModel(((LevelTreeItemViewModel)level).RawNativeModel, "MakeActive"), level => level is LevelTreeItemViewModel)
		{
		}
	}
}
