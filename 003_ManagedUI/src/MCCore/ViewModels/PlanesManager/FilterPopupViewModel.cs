/*
 * Binds the planes manager's filter popup model to the view. The root group reference is wrapped
 * in a GroupReferenceViewModel, and the Opening, Closed, ToggleExpansion, ClearAll, OK and Cancel
 * commands are each made from the model function of that name. Each member is paired with a
 * destroyer registered on NativeFilterModelViewModel. A destroyer sets the base's
 * m_InPropertyDestroyer flag, clears its field, raises PropertyChanged for the property, then
 * disposes the old object. Dispose marks the instance and always hands on to the base, which
 * releases the model, then the observer, then the native handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace MCCore.ViewModels.PlanesManager
{
    public class FilterPopupViewModel : NativeFilterModelViewModel
    {
        #region Destroyer implementation

        /// <summary>
        /// The root group is detached from its field before RaisePropertyChanged. A listener that
        /// reads RootGroup during the notification therefore sees null, not an object about to be
        /// disposed.
        /// </summary>
        private void DestroyRootGroupProperty()
        {
            // Set before any notification goes out, so handlers already see the flag.
            m_InPropertyDestroyer = true;

            MCCoreBase.ViewModels.Planes.GroupReferenceViewModel rootGroup = m_RootGroup;

            m_RootGroup = null;

            RaisePropertyChanged("RootGroup");

            // A null root group is skipped; a non-null one is always disposed.
            if (rootGroup != null)
            {
                rootGroup.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// Set on the first disposing call. Later calls skip the marking but still reach
        /// base.Dispose.
        /// </summary>
        private Boolean m_IsDisposed;
        private MCCoreBase.ViewModels.Planes.GroupReferenceViewModel m_RootGroup;

        /// <summary>
        /// Made over the filter popup's model: its references to the tree's groups and planes
        /// (RootGroup), and a command for each of the model's functions of the same name.
        /// </summary>
        public unsafe FilterPopupViewModel(global::Cnc.PlanesManager.Observable.IFilterPopup* pNativeModel)
            : base(pNativeModel)
        {
            // The root group is fetched through the constructor's pNativeModel. The commands below
            // use RawNativeModel, the pointer read back from the base's handle.
            m_RootGroup = new MCCoreBase.ViewModels.Planes.GroupReferenceViewModel(Module1.GetModel<global::Cnc.Planes.Observable.IGroupReference>(pNativeModel, "RootGroup"));
            RegisterPropertyDestroyer(DestroyRootGroupProperty);
            // Each command's destroyer is registered straight after the command is made, so the
            // destroyer list follows construction order. RootGroup's destroyer comes first.
            m_OpeningCommand = Module1.NewModelCommand(RawNativeModel, "Opening");
            RegisterPropertyDestroyer(DestroyOpeningCommandProperty);
            m_ClosedCommand = Module1.NewModelCommand(RawNativeModel, "Closed");
            RegisterPropertyDestroyer(DestroyClosedCommandProperty);
            m_ToggleExpansionCommand = Module1.NewModelCommand(RawNativeModel, "ToggleExpansion");
            RegisterPropertyDestroyer(DestroyToggleExpansionCommandProperty);
            m_ClearAllCommand = Module1.NewModelCommand(RawNativeModel, "ClearAll");
            RegisterPropertyDestroyer(DestroyClearAllCommandProperty);
            m_OKCommand = Module1.NewModelCommand(RawNativeModel, "OK");
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            m_CancelCommand = Module1.NewModelCommand(RawNativeModel, "Cancel");
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
        }

        /// <summary>
        /// Null once DestroyRootGroupProperty has run.
        /// </summary>
        public MCCoreBase.ViewModels.Planes.GroupReferenceViewModel RootGroup { get { return this.m_RootGroup; } }
        private ICommand m_OpeningCommand;

        [DisplayName("OpeningCommand")]
        public ICommand OpeningCommand { get { return this.m_OpeningCommand; } }

        /// <summary>
        /// Same clear-then-notify order as DestroyRootGroupProperty. Here, though, the old command
        /// is disposed only if it implements IDisposable; otherwise it is just dropped.
        /// </summary>
        private void DestroyOpeningCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand openingCommand = m_OpeningCommand;

            m_OpeningCommand = null;

            RaisePropertyChanged("OpeningCommand");

            if (openingCommand as IDisposable != null)
            {
                (openingCommand as IDisposable).Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_ClosedCommand;

        [DisplayName("ClosedCommand")]
        public ICommand ClosedCommand { get { return this.m_ClosedCommand; } }

        /// <summary>
        /// Tears down ClosedCommand in the same clear, notify, dispose order.
        /// </summary>
        private void DestroyClosedCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand closedCommand = m_ClosedCommand;

            m_ClosedCommand = null;

            RaisePropertyChanged("ClosedCommand");

            if (closedCommand as IDisposable != null)
            {
                (closedCommand as IDisposable).Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_ToggleExpansionCommand;

        [DisplayName("ToggleExpansionCommand")]
        public ICommand ToggleExpansionCommand { get { return this.m_ToggleExpansionCommand; } }

        /// <summary>
        /// Same order, for ToggleExpansionCommand.
        /// </summary>
        private void DestroyToggleExpansionCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand toggleExpansionCommand = m_ToggleExpansionCommand;

            m_ToggleExpansionCommand = null;

            RaisePropertyChanged("ToggleExpansionCommand");

            if (toggleExpansionCommand as IDisposable != null)
            {
                (toggleExpansionCommand as IDisposable).Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_ClearAllCommand;

        [DisplayName("ClearAllCommand")]
        public ICommand ClearAllCommand { get { return this.m_ClearAllCommand; } }

        /// <summary>
        /// Same order, for ClearAllCommand.
        /// </summary>
        private void DestroyClearAllCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand clearAllCommand = m_ClearAllCommand;

            m_ClearAllCommand = null;

            RaisePropertyChanged("ClearAllCommand");

            if (clearAllCommand as IDisposable != null)
            {
                (clearAllCommand as IDisposable).Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_OKCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return this.m_OKCommand; } }

        /// <summary>
        /// Same order, for OKCommand.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand okCommand = m_OKCommand;

            m_OKCommand = null;

            RaisePropertyChanged("OKCommand");

            if (okCommand as IDisposable != null)
            {
                (okCommand as IDisposable).Dispose();
            }

            GC.KeepAlive(this);
        }

        private ICommand m_CancelCommand;

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return this.m_CancelCommand; } }

        /// <summary>
        /// Same order, for CancelCommand, the last destroyer registered.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand cancelCommand = m_CancelCommand;

            m_CancelCommand = null;

            RaisePropertyChanged("CancelCommand");

            if (cancelCommand as IDisposable != null)
            {
                (cancelCommand as IDisposable).Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// MarshalAs only changes how the flag is marshalled for native callers. Managed callers
        /// pass a plain Boolean.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    if (! m_IsDisposed)
                    {
                        m_IsDisposed = true;

                    }
                }
                finally
                {
                    // In a finally block, so base.Dispose(true) runs even if the marking throws.
                    // That base call releases the model, then the observer, then the native
                    // handle.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // The finalizer path forwards to the base, whose Dispose(false) does no work.
                    base.Dispose(false);
                }
            }
        }
    }
}
