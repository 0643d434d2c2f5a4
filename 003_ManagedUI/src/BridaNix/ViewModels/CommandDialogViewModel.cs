/*
 * Wraps a native dialog model for WPF binding by exposing four commands, OK, Apply, Cancel and
 * Help, each built from the model when the object is constructed. Every command is paired with a
 * destroyer method registered with the base class. A destroyer clears its field, raises the
 * property change and then disposes the old command. Dispose records this level as disposed and
 * always passes the call on to the base class, whether or not the flag was already set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using QuameFen.MVVM;
using Microsoft.Extensions.Logging;
using BridaNixBase.ViewModels;
using ManagedUI.Interop;
using QuameFen.Controls;
using NativeLayouts;
using System.Windows;

namespace BridaNix.ViewModels
{
   public class CommandDialogViewModel : PlaneRotateViewModelBase, IDisposable
   {
      #region Fields

      /// <summary/>
      private System.Windows.Input.ICommand m_OKCommand;

      /// <summary/>
      private System.Windows.Input.ICommand m_ApplyCommand;

      /// <summary/>
      private System.Windows.Input.ICommand m_CancelCommand;

      /// <summary/>
      private System.Windows.Input.ICommand m_HelpCommand;

      #endregion // Fields

      #region Constructor

      /// <summary>
      /// Made over the dialog's model: each command runs the model's function of the same name, and
      /// each is registered for teardown.
      /// </summary>
      public unsafe CommandDialogViewModel(Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* pNativeModel)
         : base(pNativeModel)
      {
         // Each command is created and its destroyer is registered right after it, so if the
         // constructor fails partway, destroyers are registered for exactly the commands already
         // made.
         m_OKCommand = Module1.NewModelCommand(RawNativeModel, "OK");
         RegisterPropertyDestroyer(DestroyOKCommandProperty);
         m_ApplyCommand = Module1.NewModelCommand(RawNativeModel, "Apply");
         RegisterPropertyDestroyer(DestroyApplyCommandProperty);
         m_CancelCommand = Module1.NewModelCommand(RawNativeModel, "Cancel");
         RegisterPropertyDestroyer(DestroyCancelCommandProperty);
         m_HelpCommand = Module1.NewModelCommand(RawNativeModel, "Help");
         RegisterPropertyDestroyer(DestroyHelpCommandProperty);
      }

      #endregion // Constructor

      #region Dispose pattern

      #region IDisposable Members

      /// <summary/>
      private bool m_IsDisposed = false;

      /// <summary/>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // disposing is true for an explicit Dispose call and false on the finalizer path. Both
         // branches end with the base call inside finally, so the base runs even if the local step
         // throws.
         if (disposing)
         {
            try
            {
               if (!m_IsDisposed)
               {
                  // The flag only records the first disposing call; later calls skip this line but
                  // still reach base.Dispose(true).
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

      #endregion // IDisposable Members

      #endregion // Dispose pattern

      #region Command Properties

      /// <summary/>
      [DisplayName("OKCommand")]
      public System.Windows.Input.ICommand OKCommand
      {
         get { return m_OKCommand; }
      }

      /// <summary>
      /// The shared teardown flag is set before the change is raised, so any handler reached
      /// through RaisePropertyChanged already sees it set. The field is nulled before the
      /// notification, so a binding that re-reads OKCommand gets null rather than a command about
      /// to be disposed. Disposal comes last, after listeners have been told.
      /// </summary>
      private void DestroyOKCommandProperty()
      {
         m_InPropertyDestroyer = true;
         System.Windows.Input.ICommand tmp = m_OKCommand;
         m_OKCommand = null;
         RaisePropertyChanged("OKCommand");

         // The command is disposed only if its type implements IDisposable. A null field fails
         // this test, so a second run of this destroyer only raises the notification again.
         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         // Keeps this object reachable until the method ends, so it cannot be finalized while the
         // destroyer is still running.
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("ApplyCommand")]
      public System.Windows.Input.ICommand ApplyCommand
      {
         get { return m_ApplyCommand; }
      }

      /// <summary>
      /// The Apply, Cancel and Help destroyers repeat the OK destroyer's steps on their own field
      /// and property name.
      /// </summary>
      private void DestroyApplyCommandProperty()
      {
         m_InPropertyDestroyer = true;
         System.Windows.Input.ICommand tmp = m_ApplyCommand;
         m_ApplyCommand = null;
         RaisePropertyChanged("ApplyCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("CancelCommand")]
      public System.Windows.Input.ICommand CancelCommand
      {
         get { return m_CancelCommand; }
      }

      private void DestroyCancelCommandProperty()
      {
         m_InPropertyDestroyer = true;
         System.Windows.Input.ICommand tmp = m_CancelCommand;
         m_CancelCommand = null;
         RaisePropertyChanged("CancelCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("HelpCommand")]
      public System.Windows.Input.ICommand HelpCommand
      {
         get { return m_HelpCommand; }
      }

      private void DestroyHelpCommandProperty()
      {
         m_InPropertyDestroyer = true;
         System.Windows.Input.ICommand tmp = m_HelpCommand;
         m_HelpCommand = null;
         RaisePropertyChanged("HelpCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      #endregion // Command Properties
   }
}
