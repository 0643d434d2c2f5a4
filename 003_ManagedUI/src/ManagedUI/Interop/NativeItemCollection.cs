using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace NativeLayouts
{
	public unsafe struct ItemCollectionRecord { private void* m_First, m_Second; }
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// A collection of view models over a native collection of the host: each item is wrapped as its
	/// view model over the item's pointer, and the items follow the native collection's (an added item
	/// wrapped and inserted, a removed one taken out and disposed) until the collection is disposed.
	/// </summary>
	public abstract class NativeItemCollection<T> : ReadOnlyObservableCollection<T>, IDisposable where T : IDisposable
	{
		private unsafe NativeLayouts.ItemCollectionRecord* m_spCollectionObserver;

		protected unsafe NativeItemCollection(void* collection, Func<IntPtr, T> wrap)
			: base(new ObservableCollection<T>())
		{
			ModelObserverSink sink = Module1.FollowCollection((ObservableCollection<T>)Items, wrap);
			m_spCollectionObserver = Module1.NewObserver<NativeLayouts.ItemCollectionRecord>(collection, sink);
			Module1.FillCollection(collection, sink);
		}

		/// <summary>
		/// The observer goes first, so no notice reaches the items while they are disposed.
		/// </summary>
		public unsafe void Dispose()
		{
			Module1.ResetObserver(m_spCollectionObserver);
			Module1.FreeRecord(ref m_spCollectionObserver);
			foreach (T item in Items)
			{
				item?.Dispose();
			}
		}
	}

	public class EditableFolderViewModel : EditableValueViewModel<string>
	{
		public unsafe EditableFolderViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
	}

	public class EditableFileFilterViewModel : EditableValueViewModel<string>
	{
		public unsafe EditableFileFilterViewModel(IEditableValue* pNativeValue) : base(pNativeValue) { }
	}

	/// <summary>
	/// The files of the Zip To Go wizard: the files to compress, or the entries of a zip.
	/// </summary>
	public class FileInfoCollectionModel : NativeItemCollection<MCCore.ViewModels.ZipToGoFileInfoViewModel>
	{
		public unsafe FileInfoCollectionModel(global::NativeFileInfoCollection* collection)
			: base(collection, proxy => new MCCore.ViewModels.ZipToGoFileInfoViewModel(new global::ZipToGoFileHandle((global::IZipToGoFileInfo*)proxy)))
		{
		}
	}

	public class FileTypeOptionReferenceCollectionModel : NativeItemCollection<FileTypeOptionViewModel>
	{
		public unsafe delegate FileTypeOptionViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

		public unsafe FileTypeOptionReferenceCollectionModel(global::NativeFileTypeOptionReferenceCollection* collection, ProxyWrapping wrapping, int index)
			: base(collection, proxy => wrapping((global::IObservableModelProxy*)proxy))
		{
		}
	}

	public class MachineGroupOptionReferenceCollectionModel : NativeItemCollection<FileTypeOptionViewModel>
	{
		public unsafe delegate FileTypeOptionViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

		public unsafe MachineGroupOptionReferenceCollectionModel(global::NativeMachineGroupOptionReferenceCollection* collection, ProxyWrapping wrapping, int index)
			: base(collection, proxy => wrapping((global::IObservableModelProxy*)proxy))
		{
		}
	}

	/// <summary>
	/// An option of the Zip To Go wizard (a file type or a machine group, as the host's reference to
	/// it): its name and whether it is chosen.
	/// </summary>
	public class FileTypeOptionViewModel : IViewModelBase
	{
		protected readonly global::FileTypeOptionReferenceHandle m_spNativeModel;
		private EditableBoolViewModel m_IsSelected;

		public unsafe FileTypeOptionViewModel(global::IZipToGoFileTypeOptionReference* pNativeModel)
		{
			m_spNativeModel = new global::FileTypeOptionReferenceHandle(pNativeModel);
			m_IsSelected = new EditableBoolViewModel(Module1.GetEditableValue(pNativeModel, "IsSelected"));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		public void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		public void RaiseErrorsChanged(string propertyName) => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));

		[Browsable(false)]
		public unsafe global::IZipToGoFileTypeOptionReference* RawNativeModel => m_spNativeModel.GetNativePointer();

		public unsafe string Name => Module1.GetModelValue<string>(RawNativeModel, "Name");

		public EditableBoolViewModel IsSelected => m_IsSelected;

		public void Dispose()
		{
			m_IsSelected.Dispose();
			m_spNativeModel.Dispose();
		}
	}
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// The file types the File Migrator can migrate.
	/// </summary>
	public class FileTypeOptionsViewModel : NativeItemCollection<MCCore.ViewModels.MigratableFileTypeOptionViewModel>
	{
		public unsafe delegate MCCore.ViewModels.MigratableFileTypeOptionViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

		public unsafe FileTypeOptionsViewModel(global::NativeFileTypeOptions* collection, ProxyWrapping wrapping, int mode)
			: base(collection, proxy => wrapping((global::IObservableModelProxy*)proxy))
		{
		}
	}

	/// <summary>
	/// The older versions the File Migrator found under the source folder.
	/// </summary>
	public class VersionOptionsViewModel : NativeItemCollection<MCCore.ViewModels.MigratableVersionOptionViewModel>
	{
		public unsafe delegate MCCore.ViewModels.MigratableVersionOptionViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

		public unsafe VersionOptionsViewModel(global::NativeVersionOptions* collection, ProxyWrapping wrapping, int mode)
			: base(collection, proxy => wrapping((global::IObservableModelProxy*)proxy))
		{
		}
	}
}
