/*
 * Extends the command dialog view model with three editable angle values, AboutX, AboutY and
 * AboutZ. Each value is read from the native rotate model by name and wrapped in an
 * EditableDoubleViewModel. The base constructor runs first, so its four command destroyers are
 * registered before the three registered here. Each destroyer here nulls its field, raises the
 * change and then disposes the wrapper. Dispose passes the call up through CommandDialogViewModel.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using QuameFen.MVVM;
using Microsoft.Extensions.Logging;
using BridaNixBase.ViewModels;
using ManagedUI.Interop;
using QuameFen.Controls;
using NativeLayouts;
using System.Windows;
using System.Windows.Controls;

namespace BridaNix.ViewModels.PlanesManager
{
   public class PlaneRotateIncrementalManagerViewModel : CommandDialogViewModel
   {
      #region Fields

      /// <summary/>
      private EditableDoubleViewModel m_AboutX;

      /// <summary/>
      private EditableDoubleViewModel m_AboutY;

      /// <summary/>
      private EditableDoubleViewModel m_AboutZ;

      #endregion // Fields

      #region Constructor

      /// <summary>
      /// Made over the rotate model: each angle is the model's editable value of the same name, and
      /// each is registered for teardown.
      /// </summary>
      public unsafe PlaneRotateIncrementalManagerViewModel(Cnc.PlanesManager.Observable.IPlaneRotateIncrementalManager* pNativeModel)
         : base(pNativeModel)
      {
         // Each value is wrapped and its destroyer registered at once, so if a later wrapper fails
         // to build, the earlier ones already have destroyers.
         m_AboutX = new EditableDoubleViewModel(Module1.GetEditableValue(pNativeModel, "AboutX"));
         RegisterPropertyDestroyer(DestroyAboutXProperty);
         m_AboutY = new EditableDoubleViewModel(Module1.GetEditableValue(pNativeModel, "AboutY"));
         RegisterPropertyDestroyer(DestroyAboutYProperty);
         m_AboutZ = new EditableDoubleViewModel(Module1.GetEditableValue(pNativeModel, "AboutZ"));
         RegisterPropertyDestroyer(DestroyAboutZProperty);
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
         // The base call in finally runs on both paths, and it runs even if the local step throws.
         if (disposing)
         {
            try
            {
               if (!m_IsDisposed)
               {
                  // Only records the first disposing call; later calls still go to
                  // base.Dispose(true).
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

      #region Plain Properties

      /// <summary/>
      public EditableDoubleViewModel AboutX
      {
         get { return m_AboutX; }
      }

      /// <summary>
      /// The flag is set first, so handlers of the notification see it. The field is nulled before
      /// RaisePropertyChanged, so a binding that re-reads AboutX gets null instead of a wrapper
      /// about to be disposed. The null check skips disposal when the destroyer runs a second time.
      /// </summary>
      private void DestroyAboutXProperty()
      {
         m_InPropertyDestroyer = true;
         EditableDoubleViewModel tmp = m_AboutX;
         m_AboutX = null;
         RaisePropertyChanged("AboutX");

         if (tmp != null)
            tmp.Dispose();
         // Holds this object alive until the method returns, so a finalizer cannot run during
         // teardown.
         GC.KeepAlive(this);
      }

      /// <summary/>
      public EditableDoubleViewModel AboutY
      {
         get { return m_AboutY; }
      }

      private void DestroyAboutYProperty()
      {
         m_InPropertyDestroyer = true;
         EditableDoubleViewModel tmp = m_AboutY;
         m_AboutY = null;
         RaisePropertyChanged("AboutY");

         if (tmp != null)
            tmp.Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      public EditableDoubleViewModel AboutZ
      {
         get { return m_AboutZ; }
      }

      private void DestroyAboutZProperty()
      {
         m_InPropertyDestroyer = true;
         EditableDoubleViewModel tmp = m_AboutZ;
         m_AboutZ = null;
         RaisePropertyChanged("AboutZ");

         if (tmp != null)
            tmp.Dispose();
         GC.KeepAlive(this);
      }

      #endregion // Plain Properties
   }
}
