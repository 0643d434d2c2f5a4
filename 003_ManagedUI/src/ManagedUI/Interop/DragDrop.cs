using System;

namespace ManagedUI.Interop.DragDrop
{
	/// <summary>
	/// A view model whose tree items can be dragged; its DragInitializeCommand hands the start of a
	/// drag to CommandMarshaller.DragInitialize with itself as the host.
	/// </summary>
	public interface IDragHost
	{
	}

	/// <summary>
	/// What a drag start carries from the view to its host: the host it was handed to.
	/// </summary>
	public class DragInitializeArgs : EventArgs
	{
		public IDragHost Host { get; internal set; }
	}

	public static class CommandMarshaller
	{
		/// <summary>
		/// Hands the drag that starts with args to its host, so the drop side can tell where the
		/// dragged items come from.
		/// </summary>
		public static void DragInitialize(IDragHost host, DragInitializeArgs args)
		{
			args.Host = host;
		}
	}
}
