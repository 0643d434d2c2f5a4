/*
 * Exposes a graphics-overlay view model with fourteen command properties, two panel view models, a
 * collection of auto-cursor positions and two sequences of selection options, each raising
 * PropertyChanged when it is replaced. Each command, panel and position setter that receives a
 * non-null value registers a callback that writes back through that same setter. The setter then
 * stores the new value, notifies listeners, and only after that disposes the object it replaced.
 * The RaisePropertyChanged override sends a second notification for IsAutoCursorLockSupported
 * whenever one of its two inputs changes. Dispose runs the member cleanup at most once per
 * successful run and always passes on to the base class.
 */
namespace MCCore.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Input;
    using QuameFen.MVVM;
    using ManagedUI.Interop;
    using global::MCCore.Interop.GraphicsOverlay;
    using System.Windows.Media.Media3D;
    using System.Collections.Generic;
    using System.Windows.Controls;

    public partial class GraphicsOverlayManagerViewModel : NativeOverlayViewModel
    {
        /// <summary>
        /// Set only after MemberDisposeMethod returns, so a throw leaves it false and a later
        /// Dispose(true) runs the member cleanup again.
        /// </summary>
        private bool m_IsDisposed;

        // Declarations
        private ICommand m_AutoCursorFastPointCommand;
        /// <summary>
        /// Every command field is written in this file only through its property's private setter,
        /// which keeps the notification and the disposal of the replaced command together.
        /// </summary>
        private ICommand m_AutoCursorConfigurationCommand;
        private ICommand m_StandardSelectionCommand;
        private ICommand m_SolidSelectionCommand;
        private ICommand m_SolidEdgeSelectionCommand;
        private ICommand m_SolidFaceSelectionCommand;
        private ICommand m_SolidBodySelectionCommand;
        private ICommand m_SolidBackSelectionCommand;
        private ICommand m_VerifySelectionCommand;
        private ICommand m_InvertSelectionCommand;
        private ICommand m_SelectLastCommand;
        private ICommand m_EndSelectionCommand;
        private ICommand m_ClearSelectionCommand;
        private ICommand m_DisplayTemporaryCenterPointCommand;
        /// <summary>
        /// Both panels and the auto-cursor collection below follow the same replace-notify-dispose
        /// rule as the commands, but each registers its write-back callback through its own method.
        /// </summary>
        private GraphicsOverlayQuickMaskPanelViewModel m_QuickMaskPanel;
        private global::MCCore.Interop.GraphicsOverlay.GviewOverlayPanelViewModel m_GviewPanel;
        /// <summary>
        /// Declared without an access modifier, so private like the fields above.
        /// </summary>
        AutoCursorPositionCollection m_AutoCursorPositions;
        IEnumerable<GraphicsOverlayManagerViewModel.SelectionMethod> m_SelectionMethods;
        IEnumerable<GraphicsOverlayManagerViewModel.SelectionContainment> m_SelectionContainments;

        /// <summary>
        /// Dispose(true) is the explicit disposal path and Dispose(false) the finalizer path; the
        /// two are handled separately below.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal: member cleanup first, then the base class, whether or not the
            // cleanup throws.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        this.MemberDisposeMethod();
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally, so the base class disposes even when the member cleanup
                    // throws; it is not guarded by m_IsDisposed, so it runs on every
                    // Dispose(true).
                    base.Dispose(disposing: true);
                }
            }
            else
            {
                try
                {
                    // The finalizer path skips the m_IsDisposed guard and calls only the cleanup
                    // method, which has no body.
                    this.MemberCleanUpMethod();
                }
                finally
                {
                    base.Dispose(disposing: false);
                }
            }
        }

        /// <summary>
        /// Has no body; anything added here runs only once, because Dispose guards it with
        /// m_IsDisposed.
        /// </summary>
        private void MemberDisposeMethod()
        {

        }

        /// <summary>
        /// Has no body; anything added here runs on every Dispose(false), with no once-only guard.
        /// </summary>
        private void MemberCleanUpMethod()
        {

        }

        /// <summary>
        /// Adds dependent notifications on top of the base event. A new list is built on each call,
        /// and the lookup compares property names with ordinal string equality.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            // The base event goes out first, so listeners see the changed input before the derived
            // property.
            base.RaisePropertyChanged(propertyName);

            // raise depending properities
            if (new List<string>
            {
                nameof(AutoCursorPositionOverride),
                nameof(IsAutoCursorActive)
            }
            .Contains(propertyName))
            {
                // This recursive call re-enters the override. IsAutoCursorLockSupported is not in
                // the list, so the recursion stops after one level. Example: raising
                // "IsAutoCursorActive" sends that name, then sends "IsAutoCursorLockSupported" and
                // ends.
                RaisePropertyChanged(nameof(IsAutoCursorLockSupported));
            }
        }

        /// <summary>
        /// The DisplayName string is the name of the AutoCursorFastPoint member without the Command
        /// suffix; anything that reads System.ComponentModel attributes sees that name.
        /// </summary>
        [DisplayName(nameof(AutoCursorFastPoint))]
        public ICommand AutoCursorFastPointCommand
        {
            get
            {
                return m_AutoCursorFastPointCommand;
            }
            // Private, so only this class replaces the command, and every replacement goes through
            // the steps below.
            private set
            {
                // A non-null command registers a callback that assigns back through this setter;
                // calling it with null later raises the change and disposes this command. Setting
                // null registers nothing.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AutoCursorFastPointCommand = command);
                }
                // ICommand is an interface, so != compares references; assigning the same instance
                // again still registers a callback but raises no event and disposes nothing.
                if (m_AutoCursorFastPointCommand != value)
                {
                    var oldValue = m_AutoCursorFastPointCommand;
                    m_AutoCursorFastPointCommand = value;
                    // The field is updated before the event, so handlers reading the property get
                    // the new command; the old one is disposed only after they return, and only if
                    // it implements IDisposable.
                    RaisePropertyChanged(nameof(AutoCursorFastPointCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(AutoCursorConfiguration))]
        public ICommand AutoCursorConfigurationCommand
        {
            get
            {
                return m_AutoCursorConfigurationCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same steps as AutoCursorFastPointCommand: register a write-back callback for
                    // a non-null value, then swap, notify and dispose the replaced command.
                    RegisterCommandDestroyer(command => AutoCursorConfigurationCommand = command);
                }
                if (m_AutoCursorConfigurationCommand != value)
                {
                    var oldValue = m_AutoCursorConfigurationCommand;
                    m_AutoCursorConfigurationCommand = value;
                    RaisePropertyChanged(nameof(AutoCursorConfigurationCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(StandardSelection))]
        public ICommand StandardSelectionCommand
        {
            get
            {
                return m_StandardSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Each setter passes a lambda bound to its own property, so a write-back
                    // changes only StandardSelectionCommand and raises only its name.
                    RegisterCommandDestroyer(command => StandardSelectionCommand = command);
                }
                if (m_StandardSelectionCommand != value)
                {
                    var oldValue = m_StandardSelectionCommand;
                    m_StandardSelectionCommand = value;
                    RaisePropertyChanged(nameof(StandardSelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(SolidSelection))]
        public ICommand SolidSelectionCommand
        {
            get
            {
                return m_SolidSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Example: with command A stored, setting B registers a callback, stores B,
                    // raises SolidSelectionCommand, then disposes A; calling the callback with
                    // null later stores null, raises again and disposes B.
                    RegisterCommandDestroyer(command => SolidSelectionCommand = command);
                }
                if (m_SolidSelectionCommand != value)
                {
                    var oldValue = m_SolidSelectionCommand;
                    m_SolidSelectionCommand = value;
                    RaisePropertyChanged(nameof(SolidSelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(SolidEdgeSelection))]
        public ICommand SolidEdgeSelectionCommand
        {
            get
            {
                return m_SolidEdgeSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SolidEdgeSelectionCommand = command);
                }
                // Reference comparison: a different instance wrapping the same action still counts
                // as a change and disposes the old one.
                if (m_SolidEdgeSelectionCommand != value)
                {
                    var oldValue = m_SolidEdgeSelectionCommand;
                    m_SolidEdgeSelectionCommand = value;
                    RaisePropertyChanged(nameof(SolidEdgeSelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(SolidFaceSelection))]
        public ICommand SolidFaceSelectionCommand
        {
            get
            {
                return m_SolidFaceSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SolidFaceSelectionCommand = command);
                }
                if (m_SolidFaceSelectionCommand != value)
                {
                    var oldValue = m_SolidFaceSelectionCommand;
                    m_SolidFaceSelectionCommand = value;
                    RaisePropertyChanged(nameof(SolidFaceSelectionCommand));
                    // Disposal comes last, so if the old command's Dispose throws, the field
                    // already holds the new command and the event has already been raised.
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(SolidBodySelection))]
        public ICommand SolidBodySelectionCommand
        {
            get
            {
                return m_SolidBodySelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same write-back registration and swap as the other command setters.
                    RegisterCommandDestroyer(command => SolidBodySelectionCommand = command);
                }
                if (m_SolidBodySelectionCommand != value)
                {
                    var oldValue = m_SolidBodySelectionCommand;
                    m_SolidBodySelectionCommand = value;
                    RaisePropertyChanged(nameof(SolidBodySelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(SolidBackSelection))]
        public ICommand SolidBackSelectionCommand
        {
            get
            {
                return m_SolidBackSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same pattern; a null assignment disposes the current command without
                    // registering anything.
                    RegisterCommandDestroyer(command => SolidBackSelectionCommand = command);
                }
                if (m_SolidBackSelectionCommand != value)
                {
                    var oldValue = m_SolidBackSelectionCommand;
                    m_SolidBackSelectionCommand = value;
                    RaisePropertyChanged(nameof(SolidBackSelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(VerifySelection))]
        public ICommand VerifySelectionCommand
        {
            get
            {
                return m_VerifySelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same write-back registration and swap as the other command setters.
                    RegisterCommandDestroyer(command => VerifySelectionCommand = command);
                }
                if (m_VerifySelectionCommand != value)
                {
                    var oldValue = m_VerifySelectionCommand;
                    m_VerifySelectionCommand = value;
                    RaisePropertyChanged(nameof(VerifySelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(InvertSelection))]
        public ICommand InvertSelectionCommand
        {
            get
            {
                return m_InvertSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same pattern as AutoCursorFastPointCommand.
                    RegisterCommandDestroyer(command => InvertSelectionCommand = command);
                }
                if (m_InvertSelectionCommand != value)
                {
                    var oldValue = m_InvertSelectionCommand;
                    m_InvertSelectionCommand = value;
                    RaisePropertyChanged(nameof(InvertSelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(SelectLast))]
        public ICommand SelectLastCommand
        {
            get
            {
                return m_SelectLastCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same pattern as AutoCursorFastPointCommand.
                    RegisterCommandDestroyer(command => SelectLastCommand = command);
                }
                if (m_SelectLastCommand != value)
                {
                    var oldValue = m_SelectLastCommand;
                    m_SelectLastCommand = value;
                    RaisePropertyChanged(nameof(SelectLastCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(EndSelection))]
        public ICommand EndSelectionCommand
        {
            get
            {
                return m_EndSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same pattern as AutoCursorFastPointCommand.
                    RegisterCommandDestroyer(command => EndSelectionCommand = command);
                }
                if (m_EndSelectionCommand != value)
                {
                    var oldValue = m_EndSelectionCommand;
                    m_EndSelectionCommand = value;
                    RaisePropertyChanged(nameof(EndSelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(ClearSelection))]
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
                    // Same pattern as AutoCursorFastPointCommand.
                    RegisterCommandDestroyer(command => ClearSelectionCommand = command);
                }
                if (m_ClearSelectionCommand != value)
                {
                    var oldValue = m_ClearSelectionCommand;
                    m_ClearSelectionCommand = value;
                    RaisePropertyChanged(nameof(ClearSelectionCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        [DisplayName(nameof(DisplayTemporaryCenterPoint))]
        public ICommand DisplayTemporaryCenterPointCommand
        {
            get
            {
                return m_DisplayTemporaryCenterPointCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same pattern as AutoCursorFastPointCommand; this is the last of the fourteen
                    // command setters.
                    RegisterCommandDestroyer(command => DisplayTemporaryCenterPointCommand = command);
                }
                if (m_DisplayTemporaryCenterPointCommand != value)
                {
                    var oldValue = m_DisplayTemporaryCenterPointCommand;
                    m_DisplayTemporaryCenterPointCommand = value;
                    RaisePropertyChanged(nameof(DisplayTemporaryCenterPointCommand));
                    if (oldValue is IDisposable disposable)
                        disposable.Dispose();
                }
            }
        }

        public GraphicsOverlayQuickMaskPanelViewModel QuickMaskPanel
        {
            get
            {
                return m_QuickMaskPanel;
            }
            private set
            {
                if (value != null)
                {
                    // Registers through a panel-specific method rather than the command one, but
                    // the callback again writes back through this setter.
                    RegisterQuickMaskPanelDestroyer(panel => QuickMaskPanel = panel);
                }
                if (m_QuickMaskPanel != value)
                {
                    var oldValue = m_QuickMaskPanel;
                    m_QuickMaskPanel = value;
                    // Handlers see the new panel first; the as-cast then makes the disposal a
                    // no-op when the old value is null or not IDisposable.
                    RaisePropertyChanged(nameof(QuickMaskPanel));
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public global::MCCore.Interop.GraphicsOverlay.GviewOverlayPanelViewModel GviewPanel
        {
            get
            {
                return m_GviewPanel;
            }
            private set
            {
                if (value != null)
                {
                    // Same replace-notify-dispose sequence as QuickMaskPanel, with its own
                    // registration method.
                    RegisterGviewPanelDestroyer(panel => GviewPanel = panel);
                }
                if (m_GviewPanel != value)
                {
                    var oldValue = m_GviewPanel;
                    m_GviewPanel = value;
                    RaisePropertyChanged(nameof(GviewPanel));
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public AutoCursorPositionCollection AutoCursorPositions
        {
            get
            {
                return m_AutoCursorPositions;
            }
            private set
            {
                if (value != null)
                {
                    // The collection is IDisposable, so a replaced collection disposes its items
                    // and native handles after the event.
                    RegisterCursorPositionDestroyer(positions => AutoCursorPositions = positions);
                }
                if (m_AutoCursorPositions != value)
                {
                    var oldValue = m_AutoCursorPositions;
                    m_AutoCursorPositions = value;
                    RaisePropertyChanged(nameof(AutoCursorPositions));
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public IEnumerable<GraphicsOverlayManagerViewModel.SelectionMethod> SelectionMethods
        {
            get
            {
                return m_SelectionMethods;
            }
            private set
            {
                // Unlike the setters above, this registers no callback and disposes nothing. The
                // comparison is by reference, so a new sequence with equal contents still raises
                // the event.
                if (m_SelectionMethods != value)
                {
                    m_SelectionMethods = value;
                    RaisePropertyChanged(nameof(SelectionMethods));
                }
            }
        }

        public IEnumerable<GraphicsOverlayManagerViewModel.SelectionContainment> SelectionContainments
        {
            get
            {
                return m_SelectionContainments;
            }
            private set
            {
                // Same plain swap-and-notify as SelectionMethods.
                if (m_SelectionContainments != value)
                {
                    m_SelectionContainments = value;
                    RaisePropertyChanged(nameof(SelectionContainments));
                }
            }
        }

        /// <summary>
        /// Derived and not stored; it changes only through the chained notification in
        /// RaisePropertyChanged.
        /// </summary>
        public bool IsAutoCursorLockSupported
        {
            // The return value is marshalled as a single byte, matching the U1 convention used on
            // the Dispose parameters.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // && short-circuits, so AutoCursorPositionOverride is not read while the auto
                // cursor is inactive.
                return IsAutoCursorActive && AutoCursorPositionOverride.HasLock;
            }
        }

        /// <summary>
        /// No explicit values, so members number from 0 in declaration order, from Internal 0 to
        /// Intersecting 4; reordering them changes any stored or converted number.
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
        /// Numbered from 0 in declaration order, from Automatic 0 to Vector 6; inserting a member
        /// shifts every later value.
        /// </summary>
        public enum SelectionMethod
        {
            Automatic,
            Chain,
            Window,
            Polygon,
            Single,
            Area,
            Vector
        }
    }
}
