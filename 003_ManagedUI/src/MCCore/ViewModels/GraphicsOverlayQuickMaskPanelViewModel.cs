/*
 * Exposes command properties for the graphics overlay's quick-mask panel; each command is built
 * from the native panel model and torn down by its own destroyer method. The constructor makes
 * every command by pairing a function name ("SelectAll", "SelectOnly", "ClearSelection" or
 * "ClearAllMasking") with a mask name. It registers that command's destroyer with the base before
 * the command is created. Each destroyer nulls its backing field and raises PropertyChanged for
 * the property so bound views read null, and only then disposes the old command. The
 * RaisePropertyChanged override adds one extra notification after either of two auto-cursor
 * property names.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
 
namespace MCCore.ViewModels
{
    /// <summary>
    /// Holds no state besides its 31 command fields and a disposed flag, and every public member it
    /// adds is a read-only ICommand property.
    /// </summary>
    public class GraphicsOverlayQuickMaskPanelViewModel : OverlayViewModelBase
    {
        #region Fields
        /// <summary>
        /// Set by the first managed Dispose and left true after that; repeat calls leave it
        /// untouched.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Each command field is filled by the constructor and is set back to null only by its
        /// matching Destroy...CommandProperty method, after which the public getter returns null.
        /// </summary>
        private ICommand m_SelectAllPointsCommand;
        private ICommand m_SelectAllLinesCommand;
        private ICommand m_SelectAllArcsCommand;
        private ICommand m_SelectAllSplinesCommand;
        private ICommand m_SelectAllWireframeCommand;
        private ICommand m_SelectAllDraftingCommand;
        private ICommand m_SelectAllSurfacesCommand;
        private ICommand m_SelectAllSurfaceCurvesCommand;
        private ICommand m_SelectAllPolygonalMeshesCommand;
        private ICommand m_SelectAllSolidsCommand;
        private ICommand m_SelectAllResultsCommand;
        private ICommand m_SelectAllGroupsCommand;
        private ICommand m_SelectAllNamedGroupsCommand;
        private ICommand m_SelectAllColorsCommand;
        private ICommand m_SelectAllLevelsCommand;
        private ICommand m_SelectAllAdvancedCommand;
        /// <summary>
        /// The SelectOnly set has 13 masks, matching the SelectAll set except for Results, Groups
        /// and NamedGroups, which have only a SelectAll command.
        /// </summary>
        private ICommand m_SelectOnlyPointsCommand;
        private ICommand m_SelectOnlyLinesCommand;
        private ICommand m_SelectOnlyArcsCommand;
        private ICommand m_SelectOnlySplinesCommand;
        private ICommand m_SelectOnlyWireframeCommand;
        private ICommand m_SelectOnlyDraftingCommand;
        private ICommand m_SelectOnlySurfacesCommand;
        private ICommand m_SelectOnlySurfaceCurvesCommand;
        private ICommand m_SelectOnlyPolygonalMeshesCommand;
        private ICommand m_SelectOnlySolidsCommand;
        private ICommand m_SelectOnlyColorsCommand;
        private ICommand m_SelectOnlyLevelsCommand;
        private ICommand m_SelectOnlyAdvancedCommand;
        /// <summary>
        /// The two clear commands take no mask; the constructor passes null as the mask name for
        /// both.
        /// </summary>
        private ICommand m_ClearSelectionCommand;
        private ICommand m_ClearAllMaskingCommand;
        #endregion //Fields

        #region Constructors
        /// <summary>
        /// Made over the overlay's quick-mask panel: each command runs the panel's function for its
        /// mask (select all of it, select only it) or clears the selection or the masking.
        /// </summary>
        public unsafe GraphicsOverlayQuickMaskPanelViewModel(IGraphicsOverlayQuickMaskPanel* pNativeModel)
            : base(pNativeModel)
        {
            // Each line hands a function string, a mask string and the field's destroyer to
            // CreateCommand. For this line that is "SelectAll" with "Points", so the command runs
            // the panel's SelectAll function for the Points mask. The strings are passed through
            // unchecked, so a misspelt mask name is not caught here.
            this.m_SelectAllPointsCommand = this.CreateCommand("SelectAll", "Points", this.DestroySelectAllPointsCommandProperty);
            this.m_SelectAllLinesCommand = this.CreateCommand("SelectAll", "Lines", this.DestroySelectAllLinesCommandProperty);
            this.m_SelectAllArcsCommand = this.CreateCommand("SelectAll", "Arcs", this.DestroySelectAllArcsCommandProperty);
            this.m_SelectAllSplinesCommand = this.CreateCommand("SelectAll", "Splines", this.DestroySelectAllSplinesCommandProperty);
            this.m_SelectAllWireframeCommand = this.CreateCommand("SelectAll", "Wireframe", this.DestroySelectAllWireframeCommandProperty);
            this.m_SelectAllDraftingCommand = this.CreateCommand("SelectAll", "Drafting", this.DestroySelectAllDraftingCommandProperty);
            this.m_SelectAllSurfacesCommand = this.CreateCommand("SelectAll", "Surfaces", this.DestroySelectAllSurfacesCommandProperty);
            this.m_SelectAllSurfaceCurvesCommand = this.CreateCommand("SelectAll", "SurfaceCurves", this.DestroySelectAllSurfaceCurvesCommandProperty);
            this.m_SelectAllPolygonalMeshesCommand = this.CreateCommand("SelectAll", "PolygonalMeshes", this.DestroySelectAllPolygonalMeshesCommandProperty);
            this.m_SelectAllSolidsCommand = this.CreateCommand("SelectAll", "Solids", this.DestroySelectAllSolidsCommandProperty);
            // Results, Groups and NamedGroups appear only in this SelectAll block; the SelectOnly
            // block below skips them.
            this.m_SelectAllResultsCommand = this.CreateCommand("SelectAll", "Results", this.DestroySelectAllResultsCommandProperty);
            this.m_SelectAllGroupsCommand = this.CreateCommand("SelectAll", "Groups", this.DestroySelectAllGroupsCommandProperty);
            this.m_SelectAllNamedGroupsCommand = this.CreateCommand("SelectAll", "NamedGroups", this.DestroySelectAllNamedGroupsCommandProperty);
            this.m_SelectAllColorsCommand = this.CreateCommand("SelectAll", "Colors", this.DestroySelectAllColorsCommandProperty);
            this.m_SelectAllLevelsCommand = this.CreateCommand("SelectAll", "Levels", this.DestroySelectAllLevelsCommandProperty);
            this.m_SelectAllAdvancedCommand = this.CreateCommand("SelectAll", "Advanced", this.DestroySelectAllAdvancedCommandProperty);
            // SelectOnly commands reuse the mask names of their SelectAll counterparts and differ
            // only in the function string.
            this.m_SelectOnlyPointsCommand = this.CreateCommand("SelectOnly", "Points", this.DestroySelectOnlyPointsCommandProperty);
            this.m_SelectOnlyLinesCommand = this.CreateCommand("SelectOnly", "Lines", this.DestroySelectOnlyLinesCommandProperty);
            this.m_SelectOnlyArcsCommand = this.CreateCommand("SelectOnly", "Arcs", this.DestroySelectOnlyArcsCommandProperty);
            this.m_SelectOnlySplinesCommand = this.CreateCommand("SelectOnly", "Splines", this.DestroySelectOnlySplinesCommandProperty);
            this.m_SelectOnlyWireframeCommand = this.CreateCommand("SelectOnly", "Wireframe", this.DestroySelectOnlyWireframeCommandProperty);
            this.m_SelectOnlyDraftingCommand = this.CreateCommand("SelectOnly", "Drafting", this.DestroySelectOnlyDraftingCommandProperty);
            this.m_SelectOnlySurfacesCommand = this.CreateCommand("SelectOnly", "Surfaces", this.DestroySelectOnlySurfacesCommandProperty);
            this.m_SelectOnlySurfaceCurvesCommand = this.CreateCommand("SelectOnly", "SurfaceCurves", this.DestroySelectOnlySurfaceCurvesCommandProperty);
            this.m_SelectOnlyPolygonalMeshesCommand = this.CreateCommand("SelectOnly", "PolygonalMeshes", this.DestroySelectOnlyPolygonalMeshesCommandProperty);
            this.m_SelectOnlySolidsCommand = this.CreateCommand("SelectOnly", "Solids", this.DestroySelectOnlySolidsCommandProperty);
            this.m_SelectOnlyColorsCommand = this.CreateCommand("SelectOnly", "Colors", this.DestroySelectOnlyColorsCommandProperty);
            this.m_SelectOnlyLevelsCommand = this.CreateCommand("SelectOnly", "Levels", this.DestroySelectOnlyLevelsCommandProperty);
            this.m_SelectOnlyAdvancedCommand = this.CreateCommand("SelectOnly", "Advanced", this.DestroySelectOnlyAdvancedCommandProperty);
            // With a null mask, the function name alone names the action for the two clear
            // commands.
            this.m_ClearSelectionCommand = this.CreateCommand("ClearSelection", null, this.DestroyClearSelectionCommandProperty);
            this.m_ClearAllMaskingCommand = this.CreateCommand("ClearAllMasking", null, this.DestroyClearAllMaskingCommandProperty);
        }

        /// <summary>
        /// A command that runs the panel's function with its mask; its destroyer is registered.
        /// </summary>
        private unsafe ICommand CreateCommand(string function, string mask, Action destroyer)
        {
            // The destroyer is registered with the base before the command is made, so every
            // command this method returns has a teardown on record.
            RegisterPropertyDestroyer(destroyer);
            // RawNativeModel is read on each call, so the current panel pointer from the base is
            // used; function and mask pass through unchanged, and mask may be null.
            return Module1.NewModelCommand(RawNativeModel, function, mask);
        }
        #endregion //Constructors
 
        #region Destructors
        /// <summary>
        /// The attribute lets this method's exception handling see process-corrupted-state
        /// exceptions under the .NET Framework; the finally blocks below make base.Dispose run with
        /// the same flag whatever the try body does.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // disposing is true for an explicit Dispose call and false when called from
            // finalization; both paths end in base.Dispose with that same flag.
            if (disposing)
            {
                try
                {
                    #region Non-Generated Disposal Logic
                    // The guard limits the flag change to the first call; later Dispose(true)
                    // calls skip it but still reach base.Dispose(true).
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    #endregion //Non-Generated Disposal Logic
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // No local work is done when finalizing, and control goes straight to
                // base.Dispose(false).
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion //Destructors
 
        #region Methods
        /// <summary>
        /// Raises the notification for propertyName through the base first, then adds a second one
        /// for derived auto-cursor state.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
 
            // The list is rebuilt on every call and holds two names; a change to either one is
            // followed by a notification for IsAutoCursorLockSupported.
            List<string> autoCursorProperties = new List<string>();
            autoCursorProperties.Add("AutoCursorPositionOverride");
            autoCursorProperties.Add("IsAutoCursorActive");
 
            // Example: RaisePropertyChanged("IsAutoCursorActive") raises IsAutoCursorActive and
            // then re-enters this method with "IsAutoCursorLockSupported". That call raises it and
            // stops, since that name is not in the list. Names from the destroyers below, such as
            // "SelectAllPointsCommand", match neither entry and raise one event only. The Contains
            // check is case-sensitive.
            if (autoCursorProperties.Contains(propertyName))
            {
                RaisePropertyChanged("IsAutoCursorLockSupported");
            }
        }
        #endregion //Methods
 
        #region Properties
 
        /// <summary>
        /// DisplayName carries the property's own name, the text a property grid shows for it.
        /// </summary>
        [DisplayName("SelectAllPointsCommand")]
        public ICommand SelectAllPointsCommand
        {
            // Returns the command made in the constructor, or null once
            // DestroySelectAllPointsCommandProperty has run.
            get { return m_SelectAllPointsCommand; }
        }
 
        /// <summary>
        /// Tears down this property's command in a fixed order: flag the base as inside a property
        /// destroyer, detach the command from the field, notify listeners, then dispose. Every
        /// other Destroy...CommandProperty method in this class follows the same steps for its own
        /// field and name.
        /// </summary>
        private void DestroySelectAllPointsCommandProperty()
        {
            // Marks that a property destroyer is running; this class sets the flag and never
            // clears it.
            m_InPropertyDestroyer = true;
            // The command is copied to a local before the field is nulled, so it can still be
            // disposed after listeners have been told.
            ICommand command = m_SelectAllPointsCommand;
            m_SelectAllPointsCommand = null;
            // Raised while the old command is still undisposed and the getter already returns
            // null, so a binding that re-reads the property gets null rather than a disposed
            // command. The string must match the property name exactly, or bound views are not
            // refreshed.
            RaisePropertyChanged("SelectAllPointsCommand");
            // Only disposable commands are disposed; the as cast yields null for other commands
            // and for an already-nulled field. A second call to this destroyer therefore disposes
            // nothing and only raises the event again.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this view model reachable until the destroyer finishes, so it cannot be
            // collected and finalized while the steps above run.
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllLinesCommand")]
        public ICommand SelectAllLinesCommand
        {
            get { return m_SelectAllLinesCommand; }
        }
 
        /// <summary>
        /// Same teardown order as the Points destroyer, applied to m_SelectAllLinesCommand and the
        /// "SelectAllLinesCommand" notification.
        /// </summary>
        private void DestroySelectAllLinesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllLinesCommand;
            m_SelectAllLinesCommand = null;
            // Goes through this class's RaisePropertyChanged override; the name is not an
            // auto-cursor one, so exactly one event is raised.
            RaisePropertyChanged("SelectAllLinesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllArcsCommand")]
        public ICommand SelectAllArcsCommand
        {
            get { return m_SelectAllArcsCommand; }
        }
 
        /// <summary>
        /// Mirrors the Points destroyer for the Arcs command; the field is null before listeners
        /// hear of the change.
        /// </summary>
        private void DestroySelectAllArcsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllArcsCommand;
            m_SelectAllArcsCommand = null;
            RaisePropertyChanged("SelectAllArcsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllSplinesCommand")]
        public ICommand SelectAllSplinesCommand
        {
            get { return m_SelectAllSplinesCommand; }
        }
 
        /// <summary>
        /// Splines teardown; the local copy is what gets disposed, since the field is already null
        /// by then.
        /// </summary>
        private void DestroySelectAllSplinesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllSplinesCommand;
            m_SelectAllSplinesCommand = null;
            RaisePropertyChanged("SelectAllSplinesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllWireframeCommand")]
        public ICommand SelectAllWireframeCommand
        {
            get { return m_SelectAllWireframeCommand; }
        }
 
        /// <summary>
        /// Wireframe teardown; calling it again after the first run only repeats the notification.
        /// </summary>
        private void DestroySelectAllWireframeCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllWireframeCommand;
            m_SelectAllWireframeCommand = null;
            RaisePropertyChanged("SelectAllWireframeCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllDraftingCommand")]
        public ICommand SelectAllDraftingCommand
        {
            get { return m_SelectAllDraftingCommand; }
        }
 
        /// <summary>
        /// Drafting teardown, same order as the other destroyers: flag, detach, notify, dispose,
        /// keep alive.
        /// </summary>
        private void DestroySelectAllDraftingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllDraftingCommand;
            m_SelectAllDraftingCommand = null;
            RaisePropertyChanged("SelectAllDraftingCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllSurfacesCommand")]
        public ICommand SelectAllSurfacesCommand
        {
            get { return m_SelectAllSurfacesCommand; }
        }
 
        /// <summary>
        /// Surfaces teardown; the notified name must stay in step with the property name if the
        /// property is renamed.
        /// </summary>
        private void DestroySelectAllSurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllSurfacesCommand;
            m_SelectAllSurfacesCommand = null;
            RaisePropertyChanged("SelectAllSurfacesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllSurfaceCurvesCommand")]
        public ICommand SelectAllSurfaceCurvesCommand
        {
            get { return m_SelectAllSurfaceCurvesCommand; }
        }
 
        /// <summary>
        /// SurfaceCurves teardown; the command is disposed only if it implements IDisposable.
        /// </summary>
        private void DestroySelectAllSurfaceCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllSurfaceCurvesCommand;
            m_SelectAllSurfaceCurvesCommand = null;
            RaisePropertyChanged("SelectAllSurfaceCurvesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllPolygonalMeshesCommand")]
        public ICommand SelectAllPolygonalMeshesCommand
        {
            get { return m_SelectAllPolygonalMeshesCommand; }
        }
 
        /// <summary>
        /// PolygonalMeshes teardown, following the same steps as the Points destroyer.
        /// </summary>
        private void DestroySelectAllPolygonalMeshesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllPolygonalMeshesCommand;
            m_SelectAllPolygonalMeshesCommand = null;
            RaisePropertyChanged("SelectAllPolygonalMeshesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllSolidsCommand")]
        public ICommand SelectAllSolidsCommand
        {
            get { return m_SelectAllSolidsCommand; }
        }
 
        private void DestroySelectAllSolidsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllSolidsCommand;
            m_SelectAllSolidsCommand = null;
            RaisePropertyChanged("SelectAllSolidsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        /// <summary>
        /// Results has a SelectAll command but no SelectOnly one, and its destroyer is wired the
        /// same way as the rest.
        /// </summary>
        [DisplayName("SelectAllResultsCommand")]
        public ICommand SelectAllResultsCommand
        {
            get { return m_SelectAllResultsCommand; }
        }
 
        private void DestroySelectAllResultsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllResultsCommand;
            m_SelectAllResultsCommand = null;
            RaisePropertyChanged("SelectAllResultsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllGroupsCommand")]
        public ICommand SelectAllGroupsCommand
        {
            get { return m_SelectAllGroupsCommand; }
        }
 
        /// <summary>
        /// Groups teardown; like Results, Groups has no SelectOnly counterpart.
        /// </summary>
        private void DestroySelectAllGroupsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllGroupsCommand;
            m_SelectAllGroupsCommand = null;
            RaisePropertyChanged("SelectAllGroupsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllNamedGroupsCommand")]
        public ICommand SelectAllNamedGroupsCommand
        {
            get { return m_SelectAllNamedGroupsCommand; }
        }
 
        /// <summary>
        /// NamedGroups teardown; this is the last of the three masks that exist only under
        /// SelectAll.
        /// </summary>
        private void DestroySelectAllNamedGroupsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllNamedGroupsCommand;
            m_SelectAllNamedGroupsCommand = null;
            RaisePropertyChanged("SelectAllNamedGroupsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllColorsCommand")]
        public ICommand SelectAllColorsCommand
        {
            get { return m_SelectAllColorsCommand; }
        }
 
        private void DestroySelectAllColorsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllColorsCommand;
            m_SelectAllColorsCommand = null;
            RaisePropertyChanged("SelectAllColorsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllLevelsCommand")]
        public ICommand SelectAllLevelsCommand
        {
            get { return m_SelectAllLevelsCommand; }
        }
 
        private void DestroySelectAllLevelsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllLevelsCommand;
            m_SelectAllLevelsCommand = null;
            RaisePropertyChanged("SelectAllLevelsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectAllAdvancedCommand")]
        public ICommand SelectAllAdvancedCommand
        {
            get { return m_SelectAllAdvancedCommand; }
        }
 
        private void DestroySelectAllAdvancedCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllAdvancedCommand;
            m_SelectAllAdvancedCommand = null;
            RaisePropertyChanged("SelectAllAdvancedCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyPointsCommand")]
        public ICommand SelectOnlyPointsCommand
        {
            get { return m_SelectOnlyPointsCommand; }
        }
 
        /// <summary>
        /// First of the SelectOnly destroyers; these match their SelectAll counterparts step for
        /// step, differing only in field and notified name.
        /// </summary>
        private void DestroySelectOnlyPointsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyPointsCommand;
            m_SelectOnlyPointsCommand = null;
            RaisePropertyChanged("SelectOnlyPointsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyLinesCommand")]
        public ICommand SelectOnlyLinesCommand
        {
            get { return m_SelectOnlyLinesCommand; }
        }
 
        private void DestroySelectOnlyLinesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyLinesCommand;
            m_SelectOnlyLinesCommand = null;
            RaisePropertyChanged("SelectOnlyLinesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyArcsCommand")]
        public ICommand SelectOnlyArcsCommand
        {
            get { return m_SelectOnlyArcsCommand; }
        }
 
        private void DestroySelectOnlyArcsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyArcsCommand;
            m_SelectOnlyArcsCommand = null;
            RaisePropertyChanged("SelectOnlyArcsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlySplinesCommand")]
        public ICommand SelectOnlySplinesCommand
        {
            get { return m_SelectOnlySplinesCommand; }
        }
 
        private void DestroySelectOnlySplinesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlySplinesCommand;
            m_SelectOnlySplinesCommand = null;
            RaisePropertyChanged("SelectOnlySplinesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyWireframeCommand")]
        public ICommand SelectOnlyWireframeCommand
        {
            get { return m_SelectOnlyWireframeCommand; }
        }
 
        /// <summary>
        /// SelectOnly Wireframe teardown; the getter returns null once this has run.
        /// </summary>
        private void DestroySelectOnlyWireframeCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyWireframeCommand;
            m_SelectOnlyWireframeCommand = null;
            RaisePropertyChanged("SelectOnlyWireframeCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyDraftingCommand")]
        public ICommand SelectOnlyDraftingCommand
        {
            get { return m_SelectOnlyDraftingCommand; }
        }
 
        private void DestroySelectOnlyDraftingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyDraftingCommand;
            m_SelectOnlyDraftingCommand = null;
            RaisePropertyChanged("SelectOnlyDraftingCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlySurfacesCommand")]
        public ICommand SelectOnlySurfacesCommand
        {
            get { return m_SelectOnlySurfacesCommand; }
        }
 
        private void DestroySelectOnlySurfacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlySurfacesCommand;
            m_SelectOnlySurfacesCommand = null;
            RaisePropertyChanged("SelectOnlySurfacesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlySurfaceCurvesCommand")]
        public ICommand SelectOnlySurfaceCurvesCommand
        {
            get { return m_SelectOnlySurfaceCurvesCommand; }
        }
 
        /// <summary>
        /// SelectOnly SurfaceCurves teardown; a repeat call disposes nothing, because the field is
        /// already null.
        /// </summary>
        private void DestroySelectOnlySurfaceCurvesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlySurfaceCurvesCommand;
            m_SelectOnlySurfaceCurvesCommand = null;
            RaisePropertyChanged("SelectOnlySurfaceCurvesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyPolygonalMeshesCommand")]
        public ICommand SelectOnlyPolygonalMeshesCommand
        {
            get { return m_SelectOnlyPolygonalMeshesCommand; }
        }
 
        private void DestroySelectOnlyPolygonalMeshesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyPolygonalMeshesCommand;
            m_SelectOnlyPolygonalMeshesCommand = null;
            RaisePropertyChanged("SelectOnlyPolygonalMeshesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlySolidsCommand")]
        public ICommand SelectOnlySolidsCommand
        {
            get { return m_SelectOnlySolidsCommand; }
        }
 
        private void DestroySelectOnlySolidsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlySolidsCommand;
            m_SelectOnlySolidsCommand = null;
            RaisePropertyChanged("SelectOnlySolidsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyColorsCommand")]
        public ICommand SelectOnlyColorsCommand
        {
            get { return m_SelectOnlyColorsCommand; }
        }
 
        /// <summary>
        /// SelectOnly Colors teardown, same order as every other destroyer here.
        /// </summary>
        private void DestroySelectOnlyColorsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyColorsCommand;
            m_SelectOnlyColorsCommand = null;
            RaisePropertyChanged("SelectOnlyColorsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyLevelsCommand")]
        public ICommand SelectOnlyLevelsCommand
        {
            get { return m_SelectOnlyLevelsCommand; }
        }
 
        private void DestroySelectOnlyLevelsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyLevelsCommand;
            m_SelectOnlyLevelsCommand = null;
            RaisePropertyChanged("SelectOnlyLevelsCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("SelectOnlyAdvancedCommand")]
        public ICommand SelectOnlyAdvancedCommand
        {
            get { return m_SelectOnlyAdvancedCommand; }
        }
 
        /// <summary>
        /// SelectOnly Advanced teardown, the last mask-based destroyer.
        /// </summary>
        private void DestroySelectOnlyAdvancedCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectOnlyAdvancedCommand;
            m_SelectOnlyAdvancedCommand = null;
            RaisePropertyChanged("SelectOnlyAdvancedCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        /// <summary>
        /// ClearSelectionCommand was made with a null mask, but its getter and destroyer work like
        /// the mask-based ones.
        /// </summary>
        [DisplayName("ClearSelectionCommand")]
        public ICommand ClearSelectionCommand
        {
            get { return m_ClearSelectionCommand; }
        }
 
        private void DestroyClearSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ClearSelectionCommand;
            m_ClearSelectionCommand = null;
            RaisePropertyChanged("ClearSelectionCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        [DisplayName("ClearAllMaskingCommand")]
        public ICommand ClearAllMaskingCommand
        {
            get { return m_ClearAllMaskingCommand; }
        }
 
        /// <summary>
        /// Last destroyer; once it and all the others have run, every command property of this view
        /// model returns null.
        /// </summary>
        private void DestroyClearAllMaskingCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_ClearAllMaskingCommand;
            m_ClearAllMaskingCommand = null;
            RaisePropertyChanged("ClearAllMaskingCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
 
        #endregion //Properties
    }
}
