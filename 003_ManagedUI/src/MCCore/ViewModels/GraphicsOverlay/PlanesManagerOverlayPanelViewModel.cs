using System;
using System.ComponentModel;
using System.Windows.Input;
using MCCore.ViewModels.PlanesManager;
using MCCoreBase.ViewModels.Planes;
using ManagedUI.Interop;
using Cnc.GraphicsOverlay.Observable;

namespace MCCore.ViewModels.GraphicsOverlay
{
    public partial class PlanesManagerOverlayPanelViewModel : PlanesPanelViewModelBase
    {
      #region Enums

      /// <summary>
      /// None is the first member, so a default-valued PlaneAssignment means no plane is being
      /// assigned.
      /// </summary>
      public enum PlaneAssignment
      {
          None,
          Gview,
          Wcs,
          Cplane,
          Tplane
      } // End public enum PlaneAssignment
      #endregion

      #region Fields

        /// <summary>
        /// To detect redundant calls to the Dispose method
        /// </summary>
        private bool m_IsDisposed = false;

      #endregion

      #region Properties

      #region BeginAssignGviewCommand

      private ICommand m_BeginAssignGviewCommand;

      /// <summary>
      /// Display name for BeginAssignGviewCommand.
      /// </summary>
      public const string BEGINASSIGNGVIEWCOMMAND_PROPERTYNAME = "BeginAssignGviewCommand";

      /// <summary>
      /// Gets the value of the <see cref="BeginAssignGviewCommand" /> property.
      /// </summary>
      [DisplayName(BEGINASSIGNGVIEWCOMMAND_PROPERTYNAME)]
      public ICommand BeginAssignGviewCommand
      {
        get
        {
          return m_BeginAssignGviewCommand;
        }
      }

      /// <summary>
      /// The field is cleared and listeners are told before disposal, so no binding reads a command
      /// that is already disposed.
      /// </summary>
      private void DestroyBeginAssignGviewCommandProperty()
      {
        // Set before the notification so handlers can tell this change comes from teardown, not
        // from a user edit.
        this.m_InPropertyDestroyer = true;
        ICommand tmp = m_BeginAssignGviewCommand;
        this.m_BeginAssignGviewCommand = null;

        RaisePropertyChanged(BEGINASSIGNGVIEWCOMMAND_PROPERTYNAME);

        // Commands that do not implement IDisposable are only dropped, not disposed.
        if (tmp is IDisposable)
        {
          ((IDisposable)tmp).Dispose();
        }
      } //End DestroyBeginAssignGviewCommandProperty
      #endregion

      #region BeginAssignWcsCommand

      private ICommand m_BeginAssignWcsCommand;

      /// <summary>
      /// Display name for BeginAssignWcsCommand.
      /// </summary>
      public const string BEGINASSIGNWCSCOMMAND_PROPERTYNAME = "BeginAssignWcsCommand";

      /// <summary>
      /// Gets the value of the <see cref="BeginAssignWcsCommand" /> property.
      /// </summary>
      [DisplayName(BEGINASSIGNWCSCOMMAND_PROPERTYNAME)]
      public ICommand BeginAssignWcsCommand
      {
        get
        {
          return m_BeginAssignWcsCommand;
        }
      }

      private void DestroyBeginAssignWcsCommandProperty()
      {
        this.m_InPropertyDestroyer = true;
        ICommand tmp = m_BeginAssignWcsCommand;
        this.m_BeginAssignWcsCommand = null;

        RaisePropertyChanged(BEGINASSIGNWCSCOMMAND_PROPERTYNAME);

        if (tmp is IDisposable)
        {
          ((IDisposable)tmp).Dispose();
        }
      } //End DestroyBeginAssignWcsCommandProperty
      #endregion

      #region BeginAssignCplaneCommand

      private ICommand m_BeginAssignCplaneCommand;

      /// <summary>
      /// Display name for BeginAssignCplaneCommand.
      /// </summary>
      public const string BEGINASSIGNCPLANECOMMAND_PROPERTYNAME = "BeginAssignCplaneCommand";

      /// <summary>
      /// Gets the value of the <see cref="BeginAssignCplaneCommand" /> property.
      /// </summary>
      [DisplayName(BEGINASSIGNCPLANECOMMAND_PROPERTYNAME)]
      public ICommand BeginAssignCplaneCommand
      {
        get
        {
          return m_BeginAssignCplaneCommand;
        }
      }

      private void DestroyBeginAssignCplaneCommandProperty()
      {
        this.m_InPropertyDestroyer = true;
        ICommand tmp = m_BeginAssignCplaneCommand;
        this.m_BeginAssignCplaneCommand = null;

        RaisePropertyChanged(BEGINASSIGNCPLANECOMMAND_PROPERTYNAME);

        if (tmp is IDisposable)
        {
          ((IDisposable)tmp).Dispose();
        }
      } //End DestroyBeginAssignCplaneCommandProperty
      #endregion

      #region BeginAssignTplaneCommand

      private ICommand m_BeginAssignTplaneCommand;

      /// <summary>
      /// Display name for BeginAssignTplaneCommand.
      /// </summary>
      public const string BEGINASSIGNTPLANECOMMAND_PROPERTYNAME = "BeginAssignTplaneCommand";

      /// <summary>
      /// Gets the value of the <see cref="BeginAssignTplaneCommand" /> property.
      /// </summary>
      [DisplayName(BEGINASSIGNTPLANECOMMAND_PROPERTYNAME)]
      public ICommand BeginAssignTplaneCommand
      {
        get
        {
          return m_BeginAssignTplaneCommand;
        }
      }

      private void DestroyBeginAssignTplaneCommandProperty()
      {
        this.m_InPropertyDestroyer = true;
        ICommand tmp = m_BeginAssignTplaneCommand;
        this.m_BeginAssignTplaneCommand = null;

        RaisePropertyChanged(BEGINASSIGNTPLANECOMMAND_PROPERTYNAME);

        if (tmp is IDisposable)
        {
          ((IDisposable)tmp).Dispose();
        }
      } //End DestroyBeginAssignTplaneCommandProperty
      #endregion

      #region EndAssignPlaneCommand

      private ICommand m_EndAssignPlaneCommand;

      /// <summary>
      /// Display name for EndAssignPlaneCommand.
      /// </summary>
      public const string ENDASSIGNPLANECOMMAND_PROPERTYNAME = "EndAssignPlaneCommand";

      /// <summary>
      /// Gets the value of the <see cref="EndAssignPlaneCommand" /> property.
      /// </summary>
      [DisplayName(ENDASSIGNPLANECOMMAND_PROPERTYNAME)]
      public ICommand EndAssignPlaneCommand
      {
        get
        {
          return m_EndAssignPlaneCommand;
        }
      }

      private void DestroyEndAssignPlaneCommandProperty()
      {
        this.m_InPropertyDestroyer = true;
        ICommand tmp = m_EndAssignPlaneCommand;
        this.m_EndAssignPlaneCommand = null;

        RaisePropertyChanged(ENDASSIGNPLANECOMMAND_PROPERTYNAME);

        if (tmp is IDisposable)
        {
          ((IDisposable)tmp).Dispose();
        }
      } //End DestroyEndAssignPlaneCommandProperty
      #endregion

      #region PlanesManager

      private PlanesManagerViewModel m_PlanesManager;

      /// <summary>
      /// Display name for PlanesManager.
      /// </summary>
      public const string PLANESMANAGER_PROPERTYNAME = "PlanesManager";

      [DisplayName(PLANESMANAGER_PROPERTYNAME)]
      public PlanesManagerViewModel PlanesManager
      {
        get
        {
          return m_PlanesManager;
        }
      }

      /// <summary>
      /// Same order as the command destroyers: clear, notify, then dispose the old value.
      /// </summary>
      private void DestroyPlanesManagerProperty()
      {
        this.m_InPropertyDestroyer = true;
        var tmp = m_PlanesManager;
        this.m_PlanesManager = null;
        RaisePropertyChanged(PLANESMANAGER_PROPERTYNAME);

        // A null field is skipped, so calling this twice is harmless.
        if (tmp != null)
        {
          tmp.Dispose();
        }
      } //End DestroyPlanesManagerProperty
      #endregion

      #region RootGroup

      private GroupReferenceViewModel m_RootGroup;

      /// <summary>
      /// Display name for RootGroup.
      /// </summary>
      public const string ROOTGROUP_PROPERTYNAME = "RootGroup";

      [DisplayName(ROOTGROUP_PROPERTYNAME)]
      public GroupReferenceViewModel RootGroup
      {
        get
        {
          return m_RootGroup;
        }
      }

      /// <summary>
      /// Clears, notifies, then disposes; a null root group is skipped.
      /// </summary>
      private void DestroyRootGroupProperty()
      {
        this.m_InPropertyDestroyer = true;
        var tmp = m_RootGroup;
        this.m_RootGroup = null;
        RaisePropertyChanged(ROOTGROUP_PROPERTYNAME);

        if (tmp != null)
        {
          tmp.Dispose();
        }
      } //End DestroyRootGroupProperty
      #endregion

      #region SelectedPlane

      private PlaneReferenceViewModel m_SelectedPlane;

      /// <summary>
      /// Display name for SelectedPlane.
      /// </summary>
      public const string SELECTEDPLANE_PROPERTYNAME = "SelectedPlane";

      [DisplayName(SELECTEDPLANE_PROPERTYNAME)]
      public PlaneReferenceViewModel SelectedPlane
      {
        get
        {
          return m_SelectedPlane;
        }
      }

      /// <summary>
      /// Clears, notifies, then disposes; when nothing is selected the dispose step is skipped.
      /// </summary>
      private void DestroySelectedPlaneProperty()
      {
        this.m_InPropertyDestroyer = true;
        var tmp = m_SelectedPlane;
        this.m_SelectedPlane = null;
        RaisePropertyChanged(SELECTEDPLANE_PROPERTYNAME);

        if (tmp != null)
        {
          tmp.Dispose();
        }
      } //End DestroySelectedPlaneProperty
      #endregion
      #endregion

      #region Methods

        #region Ctor/Dtors
        /// <summary>
        /// Made over the overlay's plane-assignment panel: a command for each of the panel's
        /// functions of the same name, the planes manager it assigns in, the references to its
        /// planes' tree and the plane selected among them.
        /// </summary>
        public unsafe PlanesManagerOverlayPanelViewModel(IPlanesManagerOverlayPanel* pNativeModel)
            : base(pNativeModel)
        {
            m_BeginAssignGviewCommand = Module1.NewModelCommand(pNativeModel, "BeginAssignGview");
            RegisterPropertyDestroyer(DestroyBeginAssignGviewCommandProperty);
            m_BeginAssignWcsCommand = Module1.NewModelCommand(pNativeModel, "BeginAssignWcs");
            RegisterPropertyDestroyer(DestroyBeginAssignWcsCommandProperty);
            m_BeginAssignCplaneCommand = Module1.NewModelCommand(pNativeModel, "BeginAssignCplane");
            RegisterPropertyDestroyer(DestroyBeginAssignCplaneCommandProperty);
            m_BeginAssignTplaneCommand = Module1.NewModelCommand(pNativeModel, "BeginAssignTplane");
            RegisterPropertyDestroyer(DestroyBeginAssignTplaneCommandProperty);
            m_EndAssignPlaneCommand = Module1.NewModelCommand(pNativeModel, "EndAssignPlane");
            RegisterPropertyDestroyer(DestroyEndAssignPlaneCommandProperty);
            m_PlanesManager = new PlanesManagerViewModel(Module1.GetModel<global::Cnc.PlanesManager.Observable.IPlanesManager>(pNativeModel, PLANESMANAGER_PROPERTYNAME));
            RegisterPropertyDestroyer(DestroyPlanesManagerProperty);
            m_RootGroup = new GroupReferenceViewModel(Module1.GetModel<global::Cnc.Planes.Observable.IGroupReference>(pNativeModel, ROOTGROUP_PROPERTYNAME));
            RegisterPropertyDestroyer(DestroyRootGroupProperty);
            m_SelectedPlane = NewSelectedPlane();
            RegisterPropertyDestroyer(DestroySelectedPlaneProperty);
        }

        /// <summary>
        /// The reference to the plane selected in the panel; null while none is.
        /// </summary>
        private unsafe PlaneReferenceViewModel NewSelectedPlane()
        {
            var pSelectedPlane = Module1.GetModel<global::Cnc.Planes.Observable.IPlaneReference>(RawNativeModel, SELECTEDPLANE_PROPERTYNAME);
            return pSelectedPlane == null ? null : new PlaneReferenceViewModel(pSelectedPlane);
        }

        /// <summary>
        /// The panel's notice of another selected plane brings in the reference to it (not while
        /// the destroyers tear the properties down): clear, notify, then dispose the old one.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            PlaneReferenceViewModel tmp = null;
            if (propertyName == SELECTEDPLANE_PROPERTYNAME && !m_InPropertyDestroyer)
            {
                tmp = m_SelectedPlane;
                m_SelectedPlane = NewSelectedPlane();
            }
            base.RaisePropertyChanged(propertyName);
            if (tmp != null)
            {
                tmp.Dispose();
            }
        }

        /// <summary>
        /// The flag only records the first call; base.Dispose runs every time, so base cleanup has
        /// to tolerate repeats.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose-only, i.e. non-finalizable logic
                try
                {
                    // To detect redundant calls
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Placed in finally so native handles are released even if code in the try
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // shared cleanup logic
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            } //end if-else (disposing)
        } // end protected override void Dispose(bool disposing)
        #endregion // Ctor/Dtors

      #endregion
    } // End partial class PlanesManagerOverlayPanelViewModel
}
