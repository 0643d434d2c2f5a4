using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCore.ViewModels;

namespace MCCore.ViewModels
{
	/// <summary>
	/// Provides the access to the overlay interface.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This interface will provide the ability to show an overlay with a custom UI that
	/// is displayed on top of the 3D graphics view. Overlays provide users with the capability of
	/// presenting the UI in context with the current operation, and it accelerates their productivity
	/// by not requiring them to focus on another window while working within the 3D graphics view.
	/// </para>
	/// </remarks>
	public partial class GraphicsOverlayManagerViewModel : global::ManagedUI.Interop.GraphicsOverlayViewModelBase
	{
		#region Enumerations

		/// <summary>
		/// Order of the members is part of the contract with the selection methods exposed in
		/// SelectionContainments; consumers may compare by name or value, so append new members
		/// rather than reorder.
		/// </summary>
		public enum SelectionContainment
		{
			Internal,

			External,

			InternalIntersecting,

			ExternalIntersecting,

			Intersecting
		}

		/// <summary>
		/// Values are surfaced through SelectionMethods; keep the order stable since bindings and
		/// stored settings may depend on the numeric values.
		/// </summary>
		public enum SelectionMethod
		{
			/// <summary>
			/// Automatically pick the smart selection method based on the hovered geometry type.
			/// </summary>
			/// <remarks>
			/// <para>
			/// When the mouse cursor hovers over any recognized geometry, Dorriria will
			/// automatically choose a smart selection method based on the type of geometry
			/// that the cursor is hovering over. The chart below summarizes the actual
			/// selection method that will be activated based on the geometry type under
			/// the mouse cursor.
			/// </para>
			/// <list type="table">
			///   <listheader>
			///     <description>Hovered Geometry</description>
			///     <description>Smart Selection Result</description>
			///   </listheader>
			///   <itemheader>
			///     <description>Type of Geometry</description>
			///     <description>Smart Selection Method</description>
			///   </itemheader>
			///   <description>Individual Lines and Arcs</description>
			///   <description>Single Selection</description>
			///   <description>Lines and/or Arcs joined tangentially</description>
			///   <description>Chain Selection</description>
			///   <description>Lines and/or Arcs joined non-tangentially</description>
			///   <description>Single Selection</description>
			///   <description>Circle</description>
			///   <description>Single Selection</description>
			///   <description>Closed Chain</description>
			///   <description>Chain Selection</description>
			///   <description>N-Sided Polygon</description>
			///   <description>Chain Selection</description>
			///   <description>Mesh</description>
			///   <description>Entire Object (Mesh) Selection</description>
			///   <description>Vectors</description>
			///   <description>Chain Selection</description>
			///   <description>Surface</description>
			///   <description>Single Surface Selection</description>
			///   <description>Solid Face (Including Mesh Surfaces)</description>
			///   <description>Single Face Selection</description>
			///   <description>Solid Body</description>
			///   <description>Single Body Selection</description>
			/// </list>
			/// </remarks>
			Automatic,

			/// <summary>
			/// Picks a collection of lines or arcs connected in a series.
			/// </summary>
			Chain,

			/// <summary>
			/// Picks a collection of objects (entities) inside a rectangular window.
			/// </summary>
			Window,

			/// <summary>
			/// Picks a collection of objects (entities) inside a polygonal window.
			/// </summary>
			Polygon,

			/// <summary>
			/// Picks a single object.
			/// </summary>
			Single,

			/// <summary>
			/// Picks either a single point or a set of connected lines and arcs.
			/// </summary>
			/// <remarks>
			/// Click on any point is a single pick area selection.
			/// <para/>
			/// Hovering over a line or arc will pop up their endpoints. This allows a single pick area selection of the
			/// endpoint or a chain pick area selection of the entire connect lines and arcs.
			/// </remarks>
			Area,

			Vector,

			Freehand
		}

		#endregion // Enumerations

		#region Private Members

		/// <summary>
		/// Set once by CleanUp so a second Dispose(true) does not repeat cleanup.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_AutoCursorFastPointCommand;

		private ICommand m_AutoCursorConfigurationCommand;

		private ICommand m_StandardSelectionCommand;

		private ICommand m_SolidSelectionCommand;

		private ICommand m_SolidEdgeSelectionCommand;

		private ICommand m_SolidFaceSelectionCommand;

		private ICommand m_SolidBodySelectionCommand;

		private ICommand m_SolidBackSelectionCommand;

		private ICommand m_InvertSelectionCommand;

		private ICommand m_SelectLastCommand;

		private ICommand m_EndSelectionCommand;

		private ICommand m_ClearSelectionCommand;

		private ICommand m_DisplayTemporaryCenterPointCommand;

		private GraphicsOverlayQuickMaskPanelViewModel m_QuickMaskPanel;

		private GraphicsOverlay.GviewOverlayPanelViewModel m_GviewPanel;

		private GraphicsOverlay.PlanesManagerOverlayPanelViewModel m_PlanesManagerPanel;

		private AutoCursorPositionCollection m_AutoCursorPositions;

		private IEnumerable<SelectionMethod> m_SelectionMethods;

		private IEnumerable<SelectionContainment> m_SelectionContainments;

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Made for the controller over the graphics overlay manager that the host has open: the
		/// commands are the manager's functions, the quick-mask panel is made over the manager's
		/// panel, and the auto cursor's positions follow the manager's collection.
		/// </summary>
		public unsafe GraphicsOverlayManagerViewModel(MCCore.Controllers.IGraphicsOverlayController controller)
			: base(Module1.GetOpenModel<IGraphicsOverlayManager>())
		{
			this.m_AutoCursorFastPointCommand = this.CreateCommand("AutoCursorFastPoint", this.DestroyAutoCursorFastPointCommandProperty);
			this.m_AutoCursorConfigurationCommand = this.CreateCommand("AutoCursorConfiguration", this.DestroyAutoCursorConfigurationCommandProperty);
			this.m_StandardSelectionCommand = this.CreateCommand("StandardSelection", this.DestroyStandardSelectionCommandProperty);
			this.m_SolidSelectionCommand = this.CreateCommand("SolidSelection", this.DestroySolidSelectionCommandProperty);
			this.m_SolidEdgeSelectionCommand = this.CreateCommand("SolidEdgeSelection", this.DestroySolidEdgeSelectionCommandProperty);
			this.m_SolidFaceSelectionCommand = this.CreateCommand("SolidFaceSelection", this.DestroySolidFaceSelectionCommandProperty);
			this.m_SolidBodySelectionCommand = this.CreateCommand("SolidBodySelection", this.DestroySolidBodySelectionCommandProperty);
			this.m_SolidBackSelectionCommand = this.CreateCommand("SolidBackSelection", this.DestroySolidBackSelectionCommandProperty);
			this.m_InvertSelectionCommand = this.CreateCommand("InvertSelection", this.DestroyInvertSelectionCommandProperty);
			this.m_SelectLastCommand = this.CreateCommand("SelectLast", this.DestroySelectLastCommandProperty);
			this.m_EndSelectionCommand = this.CreateCommand("EndSelection", this.DestroyEndSelectionCommandProperty);
			this.m_ClearSelectionCommand = this.CreateCommand("ClearSelection", this.DestroyClearSelectionCommandProperty);
			this.m_DisplayTemporaryCenterPointCommand = this.CreateCommand("DisplayTemporaryCenterPoint", this.DestroyDisplayTemporaryCenterPointCommandProperty);

			this.m_QuickMaskPanel = new GraphicsOverlayQuickMaskPanelViewModel(Module1.GetModel<IGraphicsOverlayQuickMaskPanel>(this.RawNativeModel, "QuickMaskPanel"));
			this.RegisterPropertyDestroyer(this.DestroyQuickMaskPanelProperty);
			this.CreatePanels();

			this.InitializeCursorCollection(ref this.m_AutoCursorPositions, Module1.GetModel<IEditableAutoCursorPositionCollection>(this.RawNativeModel, "AutoCursorPositions"));
			this.RegisterPropertyDestroyer(this.DestroyAutoCursorPositionsProperty);

			this.SelectionMethods = (SelectionMethod[])Enum.GetValues(typeof(SelectionMethod));
			this.SelectionContainments = (SelectionContainment[])Enum.GetValues(typeof(SelectionContainment));

			this.OnConstructed();
		}

		/// <summary>
		/// A command that runs the manager's function of that name; its destroyer is registered.
		/// </summary>
		private unsafe ICommand CreateCommand(string function, Action destroyer)
		{
			this.RegisterPropertyDestroyer(destroyer);
			return Module1.NewModelCommand(this.RawNativeModel, function);
		}

		/// <summary>
		/// The overlay's Gview and plane-assignment panels, each made over the manager's panel of that
		/// name where the host shows one.
		/// </summary>
		private unsafe void CreatePanels()
		{
			IGviewOverlayPanel* pGviewPanel = Module1.GetModel<IGviewOverlayPanel>(this.RawNativeModel, "GviewPanel");
			this.m_GviewPanel = pGviewPanel == null ? null : new GraphicsOverlay.GviewOverlayPanelViewModel(pGviewPanel);
			this.RegisterPropertyDestroyer(this.DestroyGviewPanelProperty);

			var pPlanesManagerPanel = Module1.GetModel<Cnc.GraphicsOverlay.Observable.IPlanesManagerOverlayPanel>(this.RawNativeModel, "PlanesManagerPanel");
			this.m_PlanesManagerPanel = pPlanesManagerPanel == null ? null : new GraphicsOverlay.PlanesManagerOverlayPanelViewModel(pPlanesManagerPanel);
			this.RegisterPropertyDestroyer(this.DestroyPlanesManagerPanelProperty);
		}

		#endregion // Constructors

		#region Private Methods

		/// <summary>
		/// Idempotent: only the first call flips the flag; later calls do nothing.
		/// </summary>
		private void CleanUp()
		{
			if (false == this.m_IsDisposed)
			{
				this.m_IsDisposed = true;
			}
		}

		private void OnConstructed()
		{
		}

		#endregion // Private Methods

		#region Base Class Overrides

		/// <summary>
		/// Recomputes a derived property whenever one of its inputs changes, so bindings to
		/// IsAutoCursorLockSupported stay current.
		/// </summary>
		public override void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(propertyName);

			// IsAutoCursorLockSupported reads AutoCursorPositionOverride and IsAutoCursorActive,
			// so a change to either must also announce it.
			if (new List<string>
			{
				nameof(this.AutoCursorPositionOverride),
				nameof(this.IsAutoCursorActive)

			}.Contains(propertyName))
			{
				// This recursive call cannot loop: IsAutoCursorLockSupported is not in the trigger
				// list, so the second pass only raises the base notification.
				this.RaisePropertyChanged(nameof(this.IsAutoCursorLockSupported));
			}
		}

		#endregion // Base Class Overrides

		#region Public Properties

		[DisplayName("AutoCursorFastPointCommand")]
		public ICommand AutoCursorFastPointCommand
		{
			get { return this.m_AutoCursorFastPointCommand; }
		}

		/// <summary>
		/// Teardown order matters: clear the field, notify bindings so they drop the old command,
		/// then dispose it, so no binding observes a disposed command through the property.
		/// </summary>
		void DestroyAutoCursorFastPointCommandProperty()
		{
			// Marks that a property destroyer is running, for base-class code that checks
			// m_InPropertyDestroyer.
			this.m_InPropertyDestroyer = true;

			// Keep the old instance in a local; the field is nulled before notification so
			// listeners read null, not the object about to be disposed.
			var oldValue = this.m_AutoCursorFastPointCommand;

			this.m_AutoCursorFastPointCommand = null;

			this.RaisePropertyChanged("AutoCursorFastPointCommand");

			(oldValue as IDisposable)?.Dispose();

			// Keeps this instance reachable until the destroyer finishes, so it cannot be
			// finalized mid-teardown.
			GC.KeepAlive(this);
		}

		[DisplayName("AutoCursorConfigurationCommand")]
		public ICommand AutoCursorConfigurationCommand
		{
			get { return this.m_AutoCursorConfigurationCommand; }
		}

		void DestroyAutoCursorConfigurationCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_AutoCursorConfigurationCommand;

			this.m_AutoCursorConfigurationCommand = null;

			this.RaisePropertyChanged("AutoCursorConfigurationCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("StandardSelectionCommand")]
		public ICommand StandardSelectionCommand
		{
			get { return this.m_StandardSelectionCommand; }
		}

		void DestroyStandardSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_StandardSelectionCommand;

			this.m_StandardSelectionCommand = null;

			this.RaisePropertyChanged("StandardSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("SolidSelectionCommand")]
		public ICommand SolidSelectionCommand
		{
			get { return this.m_SolidSelectionCommand; }
		}

		void DestroySolidSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_SolidSelectionCommand;

			this.m_SolidSelectionCommand = null;

			this.RaisePropertyChanged("SolidSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("SolidEdgeSelectionCommand")]
		public ICommand SolidEdgeSelectionCommand
		{
			get { return this.m_SolidEdgeSelectionCommand; }
		}

		void DestroySolidEdgeSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_SolidEdgeSelectionCommand;

			this.m_SolidEdgeSelectionCommand = null;

			this.RaisePropertyChanged("SolidEdgeSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("SolidFaceSelectionCommand")]
		public ICommand SolidFaceSelectionCommand
		{
			get { return this.m_SolidFaceSelectionCommand; }
		}

		void DestroySolidFaceSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_SolidFaceSelectionCommand;

			this.m_SolidFaceSelectionCommand = null;

			this.RaisePropertyChanged("SolidFaceSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("SolidBodySelectionCommand")]
		public ICommand SolidBodySelectionCommand
		{
			get { return this.m_SolidBodySelectionCommand; }
		}

		void DestroySolidBodySelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_SolidBodySelectionCommand;

			this.m_SolidBodySelectionCommand = null;

			this.RaisePropertyChanged("SolidBodySelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("SolidBackSelectionCommand")]
		public ICommand SolidBackSelectionCommand
		{
			get { return this.m_SolidBackSelectionCommand; }
		}

		void DestroySolidBackSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_SolidBackSelectionCommand;

			this.m_SolidBackSelectionCommand = null;

			this.RaisePropertyChanged("SolidBackSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("InvertSelectionCommand")]
		public ICommand InvertSelectionCommand
		{
			get { return this.m_InvertSelectionCommand; }
		}

		void DestroyInvertSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_InvertSelectionCommand;

			this.m_InvertSelectionCommand = null;

			this.RaisePropertyChanged("InvertSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("SelectLastCommand")]
		public ICommand SelectLastCommand
		{
			get { return this.m_SelectLastCommand; }
		}

		void DestroySelectLastCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_SelectLastCommand;

			this.m_SelectLastCommand = null;

			this.RaisePropertyChanged("SelectLastCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("EndSelectionCommand")]
		public ICommand EndSelectionCommand
		{
			get { return this.m_EndSelectionCommand; }
		}

		void DestroyEndSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_EndSelectionCommand;

			this.m_EndSelectionCommand = null;

			this.RaisePropertyChanged("EndSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("ClearSelectionCommand")]
		public ICommand ClearSelectionCommand
		{
			get { return this.m_ClearSelectionCommand; }
		}

		void DestroyClearSelectionCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_ClearSelectionCommand;

			this.m_ClearSelectionCommand = null;

			this.RaisePropertyChanged("ClearSelectionCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		[DisplayName("DisplayTemporaryCenterPointCommand")]
		public ICommand DisplayTemporaryCenterPointCommand
		{
			get { return this.m_DisplayTemporaryCenterPointCommand; }
		}

		void DestroyDisplayTemporaryCenterPointCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_DisplayTemporaryCenterPointCommand;

			this.m_DisplayTemporaryCenterPointCommand = null;

			this.RaisePropertyChanged("DisplayTemporaryCenterPointCommand");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		public GraphicsOverlayQuickMaskPanelViewModel QuickMaskPanel
		{
			get { return this.m_QuickMaskPanel; }
		}

		/// <summary>
		/// Same clear, notify, dispose sequence as the command destroyers, applied to the quick
		/// mask panel.
		/// </summary>
		void DestroyQuickMaskPanelProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_QuickMaskPanel;

			this.m_QuickMaskPanel = null;

			this.RaisePropertyChanged("QuickMaskPanel");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		public GraphicsOverlay.GviewOverlayPanelViewModel GviewPanel
		{
			get { return this.m_GviewPanel; }
		}

		void DestroyGviewPanelProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_GviewPanel;

			this.m_GviewPanel = null;

			this.RaisePropertyChanged("GviewPanel");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		public GraphicsOverlay.PlanesManagerOverlayPanelViewModel PlanesManagerPanel
		{
			get { return this.m_PlanesManagerPanel; }
		}

		void DestroyPlanesManagerPanelProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_PlanesManagerPanel;

			this.m_PlanesManagerPanel = null;

			this.RaisePropertyChanged("PlanesManagerPanel");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		public AutoCursorPositionCollection AutoCursorPositions
		{
			get { return this.m_AutoCursorPositions; }
		}

		/// <summary>
		/// Disposing the collection also disposes its items and detaches from the native
		/// collection, so bindings are notified first.
		/// </summary>
		void DestroyAutoCursorPositionsProperty()
		{
			this.m_InPropertyDestroyer = true;

			var oldValue = this.m_AutoCursorPositions;

			this.m_AutoCursorPositions = null;

			this.RaisePropertyChanged("AutoCursorPositions");

			(oldValue as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		public IEnumerable<SelectionMethod> SelectionMethods
		{
			get { return this.m_SelectionMethods; }

			// Reference comparison only: assigning a new sequence with equal contents still raises
			// a change notification.
			private set
			{
				var vCurrent = this.m_SelectionMethods;

				if (vCurrent != value)
				{
					this.m_SelectionMethods = value;

					this.RaisePropertyChanged("SelectionMethods");
				}
			}
		}

		public IEnumerable<SelectionContainment> SelectionContainments
		{
			get { return this.m_SelectionContainments; }

			// Reference comparison only, as in SelectionMethods.
			private set
			{
				var vCurrent = this.m_SelectionContainments;

				if (vCurrent != value)
				{
					this.m_SelectionContainments = value;

					this.RaisePropertyChanged("SelectionContainments");
				}
			}
		}

		/// <summary>
		/// Whether the host's auto cursor is running now.
		/// </summary>
		public unsafe bool IsAutoCursorActive
		{
			get { return Module1.GetModelValue<bool>(this.RawNativeModel, "IsAutoCursorActive"); }
		}

		/// <summary>
		/// The auto cursor's pre-set position override, as the host holds it now.
		/// </summary>
		public unsafe AutoCursorPositionOverride AutoCursorPositionOverride
		{
			get { return new AutoCursorPositionOverride(Module1.GetModelValue<bool>(Module1.GetModel<IAutoCursorPositionOverride>(this.RawNativeModel, "AutoCursorPositionOverride"), "HasLock")); }
		}

		/// <summary>
		/// Get the auto cursor lock support.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Use <see cref="T:System.Boolean"/> to verify
		/// if Auto Cursor is currently running and if there is a pre-set axis lock.
		/// </para>
		/// </remarks>
		public bool IsAutoCursorLockSupported
		{
			get
			{
				// True only while auto cursor is active and the override reports a lock; reading
				// HasLock assumes AutoCursorPositionOverride is not null.
				var vIsAutoCursorLockSupported = (this.IsAutoCursorActive && this.AutoCursorPositionOverride.HasLock);

				// Keeps this wrapper alive until the native-backed reads above complete.
				GC.KeepAlive(this);

				return vIsAutoCursorLockSupported;
			}
		}

		#endregion // Public Properties

		#region Protected Methods

		/// <summary>
		/// Allows cleanup to run even when native code raised a corrupted-state exception.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Managed cleanup runs only on explicit disposal; the finalizer path skips it
					// and goes straight to the base class.
					this.CleanUp();
				}
			}
			finally
			{
				// The base always disposes, even if CleanUp throws, so native handles are
				// released.
				base.Dispose(disposing);
			}
		}

		#endregion // Protected Methods
	}
}
