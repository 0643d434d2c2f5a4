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
using MCCore.Controllers;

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
        /// Made for the controller over the splash screen manager that the host has open: Cancel runs
        /// OnCancelCommand, SetSplashScreen shows a splash screen on the manager at its size.
        /// </summary>
        public unsafe SplashScreenManagerViewModel(ISplashScreenManagerSource source)
            : base(Module1.GetOpenModel<ISplashScreenManager>())
        {
            this.m_CancelCommand = new RelayCommand(this.OnCancelCommand);
            this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
            this.m_SetSplashScreenCommand = new RelayCommand<SplashScreens>(this.OnSetSplashScreenCommand);
            this.RegisterPropertyDestroyer(this.DestroySetSplashScreenCommandProperty);
            this.ReadSplashScreenSize();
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
        /// Gets the SetSplashScreenCommand command, which the controller runs with the splash
        /// screen to show.
        /// </summary>
        [DisplayName("SetSplashScreenCommand")]
        public ICommand SetSplashScreenCommand
        {
            get { return this.m_SetSplashScreenCommand; }
        }
        private void DestroySetSplashScreenCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand oldValue = this.m_SetSplashScreenCommand;
            this.m_SetSplashScreenCommand = null;
            this.RaisePropertyChanged("SetSplashScreenCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null) disposable.Dispose();
        }

        /// <summary>
        /// Whether the user cancelled the splash screen, as the manager notes it.
        /// </summary>
        public unsafe bool Canceled
        {
            get { return Module1.GetModelValue<bool>(this.RawNativeModel, "Canceled"); }
            set { Module1.SetModelValue(this.RawNativeModel, "Canceled", value); }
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

        /// <summary>
        /// Shows the splash screen on the manager, then takes its size.
        /// </summary>
        private unsafe void OnSetSplashScreenCommand(SplashScreens splashScreen)
        {
            Module1.InvokeModel(this.RawNativeModel, "SetSplashScreen", splashScreen.ToString());
            this.ReadSplashScreenSize();
        }

        private unsafe void ReadSplashScreenSize()
        {
            this.SplashScreenWidth = Module1.GetModelValue<double>(this.RawNativeModel, "Width");
            this.SplashScreenHeight = Module1.GetModelValue<double>(this.RawNativeModel, "Height");
        }

        private double m_SplashScreenHeight;
        private double m_SplashScreenWidth;
     

        private ICommand m_CancelCommand;
        private ICommand m_SetSplashScreenCommand;
        
    }
}
