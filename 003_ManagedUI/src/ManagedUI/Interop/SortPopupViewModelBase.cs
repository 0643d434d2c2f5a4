/*
 * Base class for the sort popup view model, built like the filter popup base but over an
 * ISortPopup handle and a sort model observer. It relays property-change and error-change events
 * and returns the native popup pointer through its handle. It also gathers destroyer delegates
 * that derived classes register. On Dispose(true) it calls DestroyAllProperties, disposes the
 * observer and then disposes the handle, with each step guarded by finally so the rest still run
 * after a throw.
 */
using System;

namespace ManagedUI.Interop
{
   [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
   public partial class SortPopupViewModelBase : IViewModelBase, IDisposable
   {
      #region Property Name Identifications
      public static string IsInvalidPropertyName;
      public static string ErrorSeverity;
      public static string WarningSeverity;
      public static string InformationSeverity;
      #endregion


      #region INotifyPropertyChanged Members
      public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
      {
         // Copying the event to a local before testing it means a handler removed between the test
         // and the call cannot make the call fail on null.
         var handler = PropertyChanged;
         if (handler != null)
            handler(sender, e);
      }
      public virtual void RaisePropertyChanged(string propertyName)
      {
         raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
      #endregion

      #region IDataErrorInfo Members
      public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
      public virtual bool HasErrors
      {
         [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
         get;
      }

      protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs e)
      {
         var handler = ErrorsChanged;
         if (handler != null)
            handler(sender, e);
      }

      public void RaiseErrorsChanged(string propertyName)
      {
         raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
      }
      #endregion

      public bool IsInvalid
      {
         [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
         get;
      }

      #region Raw accessors

      /// <summary/>
      [global::System.ComponentModel.Browsable(false)]
      public unsafe Cnc.LevelsManager.Observable.ISortPopup* RawNativeModel
      {
         get
         {
            // No pointer is cached; every read asks the handle, which takes it from the start of
            // its native record.
            var result = m_spNativeModel.GetNativePopup();
            global::System.GC.KeepAlive(this);
            return result;
         }

      }
      #endregion



      #region Destroyer registrar
      protected void RegisterPropertyDestroyer(System.Action destroyer)
      {
         // A destroyer joins the chain only if no equal delegate (same target and same method) is
         // there yet. Registering the same instance's method twice gives one entry, and entries
         // run in the order added.
         if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            m_PropertyDestroyer += destroyer;
         global::System.GC.KeepAlive(this);
      }
      #endregion
      #region IDisposable Members

      /// <summary/>
      [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
      protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
      {
         // The false branch is absent, so a finalizer-driven call releases nothing here. When
         // several steps throw, the exception from the last one is the one that propagates.
         if (disposing)
         {
            try
            {
               DestroyAllProperties();
            }
            finally
            {
               try
               {
                  m_spModelObserver.Dispose();
               }
               finally
               {
                  try
                  {
                     m_spNativeModel.Dispose();
                  }
                  finally
                  {
                  }
               }
            }
         }
      }

      /// <summary/>
      public void Dispose()
      {
         this.Dispose(true);
         // Cleanup has already run at this point, so the finalizer path is skipped from here on.
         global::System.GC.SuppressFinalize(this);
         global::System.GC.KeepAlive(this);
      }
      #endregion

      #region Fields

      /// <summary>
      /// Owned by this object and disposed in the last step of Dispose(true), after the observer.
      /// </summary>
      protected readonly global::SortPopupHandle m_spNativeModel;
      protected unsafe global::IObservableModelProxy* m_pModelProxy;
      private readonly global::SortModelObserver m_spModelObserver;

      /// <summary>
      /// Derived destroyers set this before raising their property change.
      /// </summary>
      protected bool m_InPropertyDestroyer;

      private bool m_IsDisposed;

      #endregion

      #region Destroyer List
      private System.Action m_PropertyDestroyer;
      #endregion // Destroyer List



   }
}
