using System;
using System.Collections.ObjectModel;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The modal content a view model shows inside its own layer (a dialog over the panel, not a
	/// window), the last one on top. Disposing the stack disposes the content still on it.
	/// </summary>
	public class ModalContentBaseViewModelStack : ObservableCollection<IViewModelBase>, IDisposable
	{
		public void Dispose()
		{
			foreach (IViewModelBase content in this)
			{
				content.Dispose();
			}
			Clear();
		}
	}
}
