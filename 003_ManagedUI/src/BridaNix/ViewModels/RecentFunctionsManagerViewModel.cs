/*
 * Presents the native recent-functions manager to the UI as three members: a command that runs a
 * chosen function on the manager, a collection that follows the manager's recent functions, and an
 * editable font colour. The constructor creates each member and registers a destroyer for it with
 * the base. Each destroyer clears its field, announces the property as changed, and only then
 * disposes the old object. Dispose sets m_IsDisposed and passes the rest of the teardown to the
 * base.
 */
using MCCore.ViewModels;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace BridaNix.ViewModels
{
    public class RecentFunctionsManagerViewModel : RecentFunctionsViewModelBase
    {
        private bool m_IsDisposed;
        private ICommand m_RecentFunctionCommand;
        private RecentFunctionCollection m_RecentFunctions;
        private EditableColorViewModel m_FontColor;

        /// <summary>
        /// Made by the host over its recent-functions manager: the recent functions follow the
        /// model's, RecentFunctionCommand runs the chosen one on the host, the font colour is the
        /// model's editable value.
        /// </summary>
        public unsafe RecentFunctionsManagerViewModel(IRecentFunctionsManager* pNativeModel)
            : base(pNativeModel)
        {
            // The command passes the chosen item's raw native pointer, as an IntPtr, to the
            // manager's RunRecentFunction call, so the command parameter must be a
            // FunctionTableCommandViewModel.
            m_RecentFunctionCommand = new RelayCommand<FunctionTableCommandViewModel>(function => Module1.InvokeModel(RawNativeModel, "RunRecentFunction", (IntPtr)function.RawNativeModel));
            RegisterPropertyDestroyer(DestroyRecentFunctionCommandProperty);
            // Wraps the manager's RecentFunctions collection, and the new RecentFunctionCollection
            // fills itself from that collection while it is being constructed.
            CreateRecentFunctions(ref m_RecentFunctions, Module1.GetModel<IRecentFunctionsCollection>(pNativeModel, "RecentFunctions"));
            RegisterPropertyDestroyer(DestroyRecentFunctionsProperty);
            m_FontColor = new EditableColorViewModel(Module1.GetEditableValue(pNativeModel, "FontColor"));
            // Each member is registered right after it is created; RegisterPropertyDestroyer
            // ignores a destroyer that is already in its list.
            RegisterPropertyDestroyer(DestroyFontColorProperty);
        }

        [DisplayName("RecentFunctionCommand")]
        public ICommand RecentFunctionCommand
        {
            get
            {
                return m_RecentFunctionCommand;
            }
        }

        private void DestroyRecentFunctionCommandProperty()
        {
            // The flag is set before the event, so any code that reads m_InPropertyDestroyer
            // during the event sees true.
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_RecentFunctionCommand;
            // The field is cleared before the event so a binding that reads the property again
            // gets null. The old object is disposed only after listeners have been told it is
            // gone.
            m_RecentFunctionCommand = null;
            RaisePropertyChanged("RecentFunctionCommand");
            (oldValue as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        public RecentFunctionCollection RecentFunctions
        {
            get
            {
                return m_RecentFunctions;
            }
        }

        private void DestroyRecentFunctionsProperty()
        {
            m_InPropertyDestroyer = true;
            RecentFunctionCollection oldValue = m_RecentFunctions;
            // Same order as for the command: clear, announce, then dispose, so the property never
            // returns a disposed collection.
            m_RecentFunctions = null;
            RaisePropertyChanged("RecentFunctions");
            oldValue?.Dispose();
            GC.KeepAlive(this);
        }

        public EditableColorViewModel FontColor
        {
            get
            {
                return m_FontColor;
            }
        }

        private void DestroyFontColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableColorViewModel oldValue = m_FontColor;
            // Clear, announce, dispose, in the same order as the two destroyers above.
            m_FontColor = null;
            RaisePropertyChanged("FontColor");
            oldValue?.Dispose();
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally runs base.Dispose(true) even if this block throws.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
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
                    base.Dispose(false);
                }
            }
        }
    }
}
