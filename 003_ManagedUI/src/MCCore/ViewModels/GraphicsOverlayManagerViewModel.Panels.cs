using System;

namespace MCCore.ViewModels
{
	/// <summary>
	/// The overlay's Gview and plane-assignment panels, each made over the manager's panel of that
	/// name where the host shows one.
	/// </summary>
	public partial class GraphicsOverlayManagerViewModel
	{
		private GraphicsOverlay.GviewOverlayPanelViewModel m_GviewPanel;

		private GraphicsOverlay.PlanesManagerOverlayPanelViewModel m_PlanesManagerPanel;

		private unsafe void CreatePanels()
		{
			IGviewOverlayPanel* pGviewPanel = Module1.GetModel<IGviewOverlayPanel>(this.RawNativeModel, "GviewPanel");
			this.m_GviewPanel = pGviewPanel == null ? null : new GraphicsOverlay.GviewOverlayPanelViewModel(pGviewPanel);
			this.RegisterPropertyDestroyer(this.DestroyGviewPanelProperty);

			var pPlanesManagerPanel = Module1.GetModel<Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel>(this.RawNativeModel, "PlanesManagerPanel");
			this.m_PlanesManagerPanel = pPlanesManagerPanel == null ? null : new GraphicsOverlay.PlanesManagerOverlayPanelViewModel(pPlanesManagerPanel);
			this.RegisterPropertyDestroyer(this.DestroyPlanesManagerPanelProperty);
		}

		public GraphicsOverlay.GviewOverlayPanelViewModel GviewPanel
		{
			get { return this.m_GviewPanel; }
		}

		public GraphicsOverlay.PlanesManagerOverlayPanelViewModel PlanesManagerPanel
		{
			get { return this.m_PlanesManagerPanel; }
		}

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
