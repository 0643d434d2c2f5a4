/*
 * A view model that holds a set of ICommand properties for a quick-mask panel on top of
 * GraphicsOverlayPanelViewModel, plus one derived change notification. Every command property uses
 * the same private setter. It registers a callback through RegisterCommandDestroyer that can later
 * reassign the property. It swaps the backing field only when the reference differs, raises a
 * change notification under the property's exact name, and then disposes the replaced command if
 * it is IDisposable. Those notifications pass through the RaisePropertyChanged override, which
 * also raises IsAutoCursorLockSupported when either auto-cursor property changes. Dispose marks
 * the object on the managed path and always delegates to the base.
 */
namespace MCCore.Interop
{
    using System.Runtime.ExceptionServices;
    using System.ComponentModel;
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using ManagedUI.Interop;

    /// <summary>
    /// Commands are read-only to outside code because every setter is private; each getter returns
    /// null until its setter has run.
    /// </summary>
    public class GraphicsOverlayQuickMaskPanelViewModel : GraphicsOverlayPanelViewModel
    {
        /// <summary>
        /// Set on the first Dispose(true); a Dispose(false) call leaves it unchanged.
        /// </summary>
        bool m_IsDisposed = false;

        /// <summary>
        /// Backing fields for the command properties below; each is read by its getter and written
        /// only by its matching setter, which compares against it before replacing it.
        /// </summary>
        ICommand m_SelectAllPointsCommand;
        ICommand m_SelectAllLinesCommand;
        ICommand m_SelectAllArcsCommand;
        ICommand m_SelectAllSplinesCommand;
        ICommand m_SelectAllWireframeCommand;
        ICommand m_SelectAllDraftingCommand;
        ICommand m_SelectAllSurfacesCommand;
        ICommand m_SelectAllSurfaceCurvesCommand;
        ICommand m_SelectAllPolygonalMeshesCommand;
        ICommand m_SelectAllSolidsCommand;
        ICommand m_SelectAllResultsCommand;
        ICommand m_SelectAllGroupsCommand;
        ICommand m_SelectAllNamedGroupsCommand;
        ICommand m_SelectAllColorsCommand;
        ICommand m_SelectAllLevelsCommand;
        ICommand m_SelectAllAdvancedCommand;
        ICommand m_SelectOnlyPointsCommand;
        ICommand m_SelectOnlyLinesCommand;
        ICommand m_SelectOnlyArcsCommand;
        ICommand m_SelectOnlySplinesCommand;
        ICommand m_SelectOnlyWireframeCommand;
        ICommand m_SelectOnlyDraftingCommand;
        ICommand m_SelectOnlySurfacesCommand;
        ICommand m_SelectOnlySurfaceCurvesCommand;
        ICommand m_SelectOnlyPolygonalMeshesCommand;
        ICommand m_SelectOnlySolidsCommand;
        ICommand m_SelectOnlyColorsCommand;
        ICommand m_SelectOnlyLevelsCommand;
        ICommand m_SelectOnlyAdvancedCommand;
        ICommand m_ClearSelectionCommand;
        ICommand m_ClearAllMaskingCommand;


        /// <summary>
        /// The attribute lets this method handle corrupted-state exceptions on .NET Framework, and
        /// the try/finally makes base.Dispose run even if the disposing branch throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only the managed path touches the flag; the finalizer path goes straight to the
                // base call.
                if (disposing)
                {
                    // A second Dispose(true) finds the flag already set and does nothing here
                    // before reaching the base.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }





       
        private void InitCommands()
        {
        }

        /// <summary>
        /// After the base raises the given name, a change to AutoCursorPositionOverride or
        /// IsAutoCursorActive is followed by a second notification for IsAutoCursorLockSupported,
        /// so bindings to that derived property refresh too.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            // Built afresh on each call; List.Contains uses ordinal string equality, so the match
            // is exact and case-sensitive.
            var list = new List<string> {
                "AutoCursorPositionOverride",
                "IsAutoCursorActive",
            };

            if (list.Contains(propertyName))
            {
                // Re-enters this override: for IsAutoCursorActive the base raises that name, then
                // IsAutoCursorLockSupported is raised, and because that name is not in the list
                // the recursion stops after one extra level.
                RaisePropertyChanged("IsAutoCursorLockSupported");
            }
        }
               
       
        /// <summary>
        /// Setter pattern shared by every command property: register a reassign callback for
        /// non-null values, then replace, notify and dispose only when the reference changes, and
        /// finally keep this object alive to the end of the call.
        /// </summary>
        [DisplayName("SelectAllPoints")]
        public ICommand SelectAllPointsCommand
        {
            get
            {
                return m_SelectAllPointsCommand;
            }
            private set
            {
                // A null assignment registers no callback; it only clears the field, if it held
                // something, and disposes the old command.
                if (value != null)
                {
                    // The callback writes through the property rather than the field, so any value
                    // it supplies goes through the same compare, notify and dispose steps below.
                    RegisterCommandDestroyer((x) => SelectAllPointsCommand = x);
                }

                // Captured before the write so the replaced instance can be disposed after
                // listeners have seen the new one.
                var old = m_SelectAllPointsCommand;
                // Reassigning the same instance skips everything below except GC.KeepAlive;
                // without this check the live command would be disposed while still stored.
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllPointsCommand = value;
                    // Raised before disposal, so a bound control switches to the new command while
                    // the old one is still intact.
                    RaisePropertyChanged("SelectAllPointsCommand");
                    // Commands that do not implement IDisposable are simply dropped.
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                // Keeps this view model reachable until the setter finishes, so a finalizer cannot
                // run in the middle of the assignment.
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The DisplayName value is the property name without the Command suffix, while the change
        /// notification uses the full name SelectAllLinesCommand.
        /// </summary>
        [DisplayName("SelectAllLines")]
        public ICommand SelectAllLinesCommand
        {
            get
            {
                return m_SelectAllLinesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllLinesCommand = x);
                }

                var old = m_SelectAllLinesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllLinesCommand = value;
                    RaisePropertyChanged("SelectAllLinesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Trace: the field is null and command A is assigned; a callback is registered, the field
        /// becomes A, SelectAllArcsCommand is raised, and nothing is disposed because the old value
        /// was null.
        /// </summary>
        [DisplayName("SelectAllArcs")]
        public ICommand SelectAllArcsCommand
        {
            get
            {
                return m_SelectAllArcsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllArcsCommand = x);
                }

                var old = m_SelectAllArcsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllArcsCommand = value;
                    RaisePropertyChanged("SelectAllArcsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Trace: the field holds A and B is assigned; a callback is registered for B, the field
        /// becomes B, the notification is raised, then A is disposed if it is IDisposable.
        /// </summary>
        [DisplayName("SelectAllSplines")]
        public ICommand SelectAllSplinesCommand
        {
            get
            {
                return m_SelectAllSplinesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllSplinesCommand = x);
                }

                var old = m_SelectAllSplinesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllSplinesCommand = value;
                    RaisePropertyChanged("SelectAllSplinesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Trace: the field holds A and null is assigned; no callback is registered, the field
        /// becomes null, the notification is raised, then A is disposed if it is IDisposable.
        /// </summary>
        [DisplayName("SelectAllWireframe")]
        public ICommand SelectAllWireframeCommand
        {
            get
            {
                return m_SelectAllWireframeCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllWireframeCommand = x);
                }

                var old = m_SelectAllWireframeCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllWireframeCommand = value;
                    RaisePropertyChanged("SelectAllWireframeCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Trace: the field holds A and A is assigned again; a callback is still registered, but
        /// the reference check finds them equal, so no notification and no disposal happen.
        /// </summary>
        [DisplayName("SelectAllDrafting")]
        public ICommand SelectAllDraftingCommand
        {
            get
            {
                return m_SelectAllDraftingCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllDraftingCommand = x);
                }

                var old = m_SelectAllDraftingCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllDraftingCommand = value;
                    RaisePropertyChanged("SelectAllDraftingCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The notification string must stay identical to the property name, since WPF bindings
        /// match on that name; renaming one without the other leaves bindings to this property
        /// unrefreshed.
        /// </summary>
        [DisplayName("SelectAllSurfaces")]
        public ICommand SelectAllSurfacesCommand
        {
            get
            {
                return m_SelectAllSurfacesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllSurfacesCommand = x);
                }

                var old = m_SelectAllSurfacesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllSurfacesCommand = value;
                    RaisePropertyChanged("SelectAllSurfacesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The getter only returns the field, so it yields null until the first assignment and
        /// never creates a command on demand.
        /// </summary>
        [DisplayName("SelectAllSurfaceCurves")]
        public ICommand SelectAllSurfaceCurvesCommand
        {
            get
            {
                return m_SelectAllSurfaceCurvesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllSurfaceCurvesCommand = x);
                }

                var old = m_SelectAllSurfaceCurvesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllSurfaceCurvesCommand = value;
                    RaisePropertyChanged("SelectAllSurfaceCurvesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The notification goes through the virtual RaisePropertyChanged, so the override above
        /// sees it, but this name is not in its auto-cursor list, so only the base raise happens.
        /// </summary>
        [DisplayName("SelectAllPolygonalMeshes")]
        public ICommand SelectAllPolygonalMeshesCommand
        {
            get
            {
                return m_SelectAllPolygonalMeshesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllPolygonalMeshesCommand = x);
                }

                var old = m_SelectAllPolygonalMeshesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllPolygonalMeshesCommand = value;
                    RaisePropertyChanged("SelectAllPolygonalMeshesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The field is written before disposal, so even if the old command's Dispose throws, the
        /// property already holds the new command and the notification has been sent.
        /// </summary>
        [DisplayName("SelectAllSolids")]
        public ICommand SelectAllSolidsCommand
        {
            get
            {
                return m_SelectAllSolidsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllSolidsCommand = x);
                }

                var old = m_SelectAllSolidsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllSolidsCommand = value;
                    RaisePropertyChanged("SelectAllSolidsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The lambda passed to RegisterCommandDestroyer captures this instance, so whatever holds
        /// that delegate also holds this view model.
        /// </summary>
        [DisplayName("SelectAllResults")]
        public ICommand SelectAllResultsCommand
        {
            get
            {
                return m_SelectAllResultsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllResultsCommand = x);
                }

                var old = m_SelectAllResultsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllResultsCommand = value;
                    RaisePropertyChanged("SelectAllResultsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Registration happens before the reference check, so each non-null assignment, including
        /// a repeat of the current instance, makes another RegisterCommandDestroyer call with a new
        /// lambda.
        /// </summary>
        [DisplayName("SelectAllGroups")]
        public ICommand SelectAllGroupsCommand
        {
            get
            {
                return m_SelectAllGroupsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllGroupsCommand = x);
                }

                var old = m_SelectAllGroupsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllGroupsCommand = value;
                    RaisePropertyChanged("SelectAllGroupsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Equality is by reference, so two distinct command objects that are equal by Equals still
        /// count as a change: the second replaces the first, and the first is disposed.
        /// </summary>
        [DisplayName("SelectAllNamedGroups")]
        public ICommand SelectAllNamedGroupsCommand
        {
            get
            {
                return m_SelectAllNamedGroupsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllNamedGroupsCommand = x);
                }

                var old = m_SelectAllNamedGroupsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllNamedGroupsCommand = value;
                    RaisePropertyChanged("SelectAllNamedGroupsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Handlers that read this property during the notification see the new command, while the
        /// old one is not yet disposed.
        /// </summary>
        [DisplayName("SelectAllColors")]
        public ICommand SelectAllColorsCommand
        {
            get
            {
                return m_SelectAllColorsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllColorsCommand = x);
                }

                var old = m_SelectAllColorsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllColorsCommand = value;
                    RaisePropertyChanged("SelectAllColorsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Disposal uses the captured old reference and never the field, so the newly stored
        /// command is left untouched.
        /// </summary>
        [DisplayName("SelectAllLevels")]
        public ICommand SelectAllLevelsCommand
        {
            get
            {
                return m_SelectAllLevelsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllLevelsCommand = x);
                }

                var old = m_SelectAllLevelsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllLevelsCommand = value;
                    RaisePropertyChanged("SelectAllLevelsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// GC.KeepAlive runs on every path through the setter, including an unchanged or null
        /// assignment.
        /// </summary>
        [DisplayName("SelectAllAdvanced")]
        public ICommand SelectAllAdvancedCommand
        {
            get
            {
                return m_SelectAllAdvancedCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectAllAdvancedCommand = x);
                }

                var old = m_SelectAllAdvancedCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectAllAdvancedCommand = value;
                    RaisePropertyChanged("SelectAllAdvancedCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The SelectOnly commands use the same setter; a copied block needs its field, lambda
        /// target and notification string changed together to stay consistent.
        /// </summary>
        [DisplayName("SelectOnlyPoints")]
        public ICommand SelectOnlyPointsCommand
        {
            get
            {
                return m_SelectOnlyPointsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyPointsCommand = x);
                }

                var old = m_SelectOnlyPointsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyPointsCommand = value;
                    RaisePropertyChanged("SelectOnlyPointsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// If the registered callback is later invoked with a non-null command C, C passes through
        /// this setter and registers a callback of its own.
        /// </summary>
        [DisplayName("SelectOnlyLines")]
        public ICommand SelectOnlyLinesCommand
        {
            get
            {
                return m_SelectOnlyLinesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyLinesCommand = x);
                }

                var old = m_SelectOnlyLinesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyLinesCommand = value;
                    RaisePropertyChanged("SelectOnlyLinesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// DisplayName is System.ComponentModel metadata that reflection or TypeDescriptor can
        /// read; it has no effect on the notification name.
        /// </summary>
        [DisplayName("SelectOnlyArcs")]
        public ICommand SelectOnlyArcsCommand
        {
            get
            {
                return m_SelectOnlyArcsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyArcsCommand = x);
                }

                var old = m_SelectOnlyArcsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyArcsCommand = value;
                    RaisePropertyChanged("SelectOnlyArcsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// A replaced command that implements IDisposable is released here; one that does not is
        /// left to the garbage collector.
        /// </summary>
        [DisplayName("SelectOnlySplines")]
        public ICommand SelectOnlySplinesCommand
        {
            get
            {
                return m_SelectOnlySplinesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlySplinesCommand = x);
                }

                var old = m_SelectOnlySplinesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlySplinesCommand = value;
                    RaisePropertyChanged("SelectOnlySplinesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// A null value is the only assignment that passes through this setter without calling
        /// RegisterCommandDestroyer.
        /// </summary>
        [DisplayName("SelectOnlyWireframe")]
        public ICommand SelectOnlyWireframeCommand
        {
            get
            {
                return m_SelectOnlyWireframeCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyWireframeCommand = x);
                }

                var old = m_SelectOnlyWireframeCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyWireframeCommand = value;
                    RaisePropertyChanged("SelectOnlyWireframeCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Trace: the field is null and null is assigned; no callback is registered, the reference
        /// check finds both null, and nothing is raised or disposed.
        /// </summary>
        [DisplayName("SelectOnlyDrafting")]
        public ICommand SelectOnlyDraftingCommand
        {
            get
            {
                return m_SelectOnlyDraftingCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyDraftingCommand = x);
                }

                var old = m_SelectOnlyDraftingCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyDraftingCommand = value;
                    RaisePropertyChanged("SelectOnlyDraftingCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Outside code has no direct write access; the setter is reached only from within this
        /// class, including through the callback handed to RegisterCommandDestroyer.
        /// </summary>
        [DisplayName("SelectOnlySurfaces")]
        public ICommand SelectOnlySurfacesCommand
        {
            get
            {
                return m_SelectOnlySurfacesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlySurfacesCommand = x);
                }

                var old = m_SelectOnlySurfacesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlySurfacesCommand = value;
                    RaisePropertyChanged("SelectOnlySurfacesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The notification name is the same string that nameof(SelectOnlySurfaceCurvesCommand)
        /// would give.
        /// </summary>
        [DisplayName("SelectOnlySurfaceCurves")]
        public ICommand SelectOnlySurfaceCurvesCommand
        {
            get
            {
                return m_SelectOnlySurfaceCurvesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlySurfaceCurvesCommand = x);
                }

                var old = m_SelectOnlySurfaceCurvesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlySurfaceCurvesCommand = value;
                    RaisePropertyChanged("SelectOnlySurfaceCurvesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The old command is disposed only after the notification returns, so a handler that
        /// throws leaves the new value stored and the old command undisposed.
        /// </summary>
        [DisplayName("SelectOnlyPolygonalMeshes")]
        public ICommand SelectOnlyPolygonalMeshesCommand
        {
            get
            {
                return m_SelectOnlyPolygonalMeshesCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyPolygonalMeshesCommand = x);
                }

                var old = m_SelectOnlyPolygonalMeshesCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyPolygonalMeshesCommand = value;
                    RaisePropertyChanged("SelectOnlyPolygonalMeshesCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Trace: the field holds disposable A and non-disposable B is assigned; the field becomes
        /// B, the notification is raised, and A is disposed.
        /// </summary>
        [DisplayName("SelectOnlySolids")]
        public ICommand SelectOnlySolidsCommand
        {
            get
            {
                return m_SelectOnlySolidsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlySolidsCommand = x);
                }

                var old = m_SelectOnlySolidsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlySolidsCommand = value;
                    RaisePropertyChanged("SelectOnlySolidsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The getter and setter both use m_SelectOnlyColorsCommand; a mismatch between the two
        /// would make the getter report a command the setter never replaces or disposes.
        /// </summary>
        [DisplayName("SelectOnlyColors")]
        public ICommand SelectOnlyColorsCommand
        {
            get
            {
                return m_SelectOnlyColorsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyColorsCommand = x);
                }

                var old = m_SelectOnlyColorsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyColorsCommand = value;
                    RaisePropertyChanged("SelectOnlyColorsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// An instance stored in two command properties is disposed by whichever setter replaces it
        /// first, even while the other property still holds it.
        /// </summary>
        [DisplayName("SelectOnlyLevels")]
        public ICommand SelectOnlyLevelsCommand
        {
            get
            {
                return m_SelectOnlyLevelsCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyLevelsCommand = x);
                }

                var old = m_SelectOnlyLevelsCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyLevelsCommand = value;
                    RaisePropertyChanged("SelectOnlyLevelsCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Replacing this command disposes the old one if it is IDisposable, so callers must not
        /// keep using a command after assigning a different one here.
        /// </summary>
        [DisplayName("SelectOnlyAdvanced")]
        public ICommand SelectOnlyAdvancedCommand
        {
            get
            {
                return m_SelectOnlyAdvancedCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => SelectOnlyAdvancedCommand = x);
                }

                var old = m_SelectOnlyAdvancedCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_SelectOnlyAdvancedCommand = value;
                    RaisePropertyChanged("SelectOnlyAdvancedCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This property and the next have no All/Only pairing, but their setter is identical to
        /// the selection commands.
        /// </summary>
        [DisplayName("ClearSelection")]
        public ICommand ClearSelectionCommand
        {
            get
            {
                return m_ClearSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => ClearSelectionCommand = x);
                }

                var old = m_ClearSelectionCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_ClearSelectionCommand = value;
                    RaisePropertyChanged("ClearSelectionCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The last command property, with the same register, compare, notify and dispose order,
        /// raising ClearAllMaskingCommand.
        /// </summary>
        [DisplayName("ClearAllMasking")]
        public ICommand ClearAllMaskingCommand
        {
            get
            {
                return m_ClearAllMaskingCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((x) => ClearAllMaskingCommand = x);
                }

                var old = m_ClearAllMaskingCommand;
                if (!object.ReferenceEquals(old, value))
                {
                    m_ClearAllMaskingCommand = value;
                    RaisePropertyChanged("ClearAllMaskingCommand");
                    if (old is IDisposable) ( (IDisposable)old ).Dispose();
                }
                GC.KeepAlive(this);
            }
        }
    }
}
