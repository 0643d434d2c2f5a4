using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using QuameFen.MVVM;
using ManagedUI.Interop;
namespace MCCore.ViewModels
{
    /// <summary>
    /// Wizard view model exposing the dialog commands OK, Apply, Cancel and Help over the native
    /// wizard manager.
    /// </summary>
    public class ZipToGoWizardViewModel : ZipToGoWizardManagerModelBase, IDisposable
    {
        #region Fields

        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;

        #endregion

        public ZipToGoWizardViewModel(global::NativeWizardManagerHandle spNativeModel)
            : base(spNativeModel)
        {
        }

        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyOKCommandProperty()
        {
            // Marks that a property destroyer is running. Nothing here sets the flag back to
            // false.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempOKCommand = m_OKCommand;
            // Cleared before notifying, so bindings that re-read the property see null rather than
            // a command about to be disposed.
            m_OKCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("OKCommand");
            IDisposable disposableOKCommand = tempOKCommand as IDisposable;
            if (disposableOKCommand != null)
            {
                // Disposed after the notification, once listeners have let go of the old command.
                disposableOKCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyApplyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempApplyCommand = m_ApplyCommand;
            // As with OKCommand, the field is cleared before the change event and the old command
            // is disposed after it.
            m_ApplyCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposableApplyCommand = tempApplyCommand as IDisposable;
            if (disposableApplyCommand != null)
            {
                disposableApplyCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempCancelCommand = m_CancelCommand;
            // The field is cleared first, then listeners are notified, then the old command is
            // disposed if it is disposable.
            m_CancelCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("CancelCommand");
            IDisposable disposableCancelCommand = tempCancelCommand as IDisposable;
            if (disposableCancelCommand != null)
            {
                disposableCancelCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        // Dispose-destroy pattern
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand tempHelpCommand = m_HelpCommand;
            // Same order as the other destroyers: clear the field, notify listeners, then dispose
            // the old command.
            m_HelpCommand = default(System.Windows.Input.ICommand);
            RaisePropertyChanged("HelpCommand");
            IDisposable disposableHelpCommand = tempHelpCommand as IDisposable;
            if (disposableHelpCommand != null)
            {
                disposableHelpCommand.Dispose();
            }
            GC.KeepAlive(this);
        }

        #region Construction/destruction

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool In_DisposeManagedResources)
        {
            try
            {
                if (In_DisposeManagedResources == true)
                {
                    // The flag is set once, and only on explicit disposal.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                // In finally so the base always releases the native handles, even if the code
                // above throws.
                base.Dispose(In_DisposeManagedResources);
            }
        }

        #endregion

    }

}
