using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Input;

using CNCSoftware.Controls;
using CNCSoftware.Controls.Commands;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace MCCore.ViewModels
{
    public class SplashScreenManagerViewModel : SplashScreenViewModelBase
    {
        public enum ExpirationLabelType
        {
            Maintenance,
            License
        }


        /// <summary>
        /// Releases all resources used by this ViewModel.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            // The flag only records disposal. The base class is still called on every call, so
            // calling Dispose twice also reaches the base twice.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Because this call sits in a finally, the native handles are released even if
                    // the local step throws.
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


        private bool m_IsDisposed;

        /// <summary>
        /// Gets the CancelCommand command.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return this.m_CancelCommand; }
        }
        /// <summary>
        /// The destroyer flag is set before the command is cleared. Listeners are told the property
        /// is now null before the old command is disposed, so bindings let go of it before it
        /// becomes unusable.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) disposable.Dispose();
        }

        /// <summary>
        /// Gets or sets the SplashScreenHeight property value.
        /// </summary>
        public double SplashScreenHeight
        {
            get { return this.m_SplashScreenHeight; }
            set
            {
                // A change is raised only when the value differs, so setting the same height again
                // raises no event.
                if (this.m_SplashScreenHeight != value)
                {
                    this.m_SplashScreenHeight = value;
                    this.RaisePropertyChanged("SplashScreenHeight");
                }
            }
        }

        /// <summary>
        /// Gets or sets the SplashScreenWidth property value.
        /// </summary>
        public double SplashScreenWidth
        {
            get { return this.m_SplashScreenWidth; }
            set
            {
                // A change is raised only when the value differs, so setting the same width again
                // raises no event.
                if (this.m_SplashScreenWidth != value)
                {
                    this.m_SplashScreenWidth = value;
                    this.RaisePropertyChanged("SplashScreenWidth");
                }
            }
        }


        /// <summary>
        /// Called when Splash Screen Window is Canceled".
        /// </summary>
        private void OnCancelCommand()
        {
            // Cancelling only sets a flag; nothing here closes the window.
            this.Canceled = true;
        }

        private double m_SplashScreenHeight;
        private double m_SplashScreenWidth;
     

        private ICommand m_CancelCommand;
        
    }
}
