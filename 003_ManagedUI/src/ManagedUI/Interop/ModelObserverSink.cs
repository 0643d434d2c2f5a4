using System;
using CncHost;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The managed end of a native observer: registered with the observed model, it hands each of the
	/// model's notices to the view model that made it (a property's name, or an item added to or
	/// removed from a collection at an index).
	/// </summary>
	public sealed class ModelObserverSink : IHostObserver, IHostCollectionObserver
	{
		private readonly Action<string> m_PropertyChanged;
		private readonly Action<int, HostObject> m_ItemAdded;
		private readonly Action<int, HostObject> m_ItemRemoved;

		public ModelObserverSink(Action<string> propertyChanged, Action<int, HostObject> itemAdded = null, Action<int, HostObject> itemRemoved = null)
		{
			m_PropertyChanged = propertyChanged;
			m_ItemAdded = itemAdded;
			m_ItemRemoved = itemRemoved;
		}

		public void OnPropertyChanged(HostObject source, string propertyName) => m_PropertyChanged?.Invoke(propertyName);

		public void OnItemAdded(HostCollection source, int index, HostObject item) => m_ItemAdded?.Invoke(index, item);

		public void OnItemRemoved(HostCollection source, int index, HostObject item) => m_ItemRemoved?.Invoke(index, item);

		internal void Register(HostObject model, bool add)
		{
			HostCollection collection = model as HostCollection;
			if (add)
			{
				model.AddObserver(this);
				collection?.AddCollectionObserver(this);
			}
			else
			{
				model.RemoveObserver(this);
				collection?.RemoveCollectionObserver(this);
			}
		}
	}
}
