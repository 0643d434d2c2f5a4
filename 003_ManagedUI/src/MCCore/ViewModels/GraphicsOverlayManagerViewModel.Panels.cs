using System;

namespace MCCore.ViewModels
{
	/// <summary>
	/// The overlay's Gview and plane-assignment panels, which their own view models (issue 8) make
	/// over the manager's panels.
	/// </summary>
	public partial class GraphicsOverlayManagerViewModel
	{
		private GraphicsOverlay.GviewOverlayPanelViewModel m_GviewPanel;

		private GraphicsOverlay.PlanesManagerOverlayPanelViewModel m_PlanesManagerPanel;

		void DestroyGviewPanelProperty()
		{
			this.m_InPropertyDestroyer = true;

			var observable = this.m_GviewPanel;

			this.m_GviewPanel = null;

			this.RaisePropertyChanged("GviewPanel");

			(observable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		void DestroyPlanesManagerPanelProperty()
		{
			this.m_InPropertyDestroyer = true;

			var observable = this.m_PlanesManagerPanel;

			this.m_PlanesManagerPanel = null;

			this.RaisePropertyChanged("PlanesManagerPanel");

			(observable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}
	}
}
