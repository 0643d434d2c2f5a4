/*
 * Base class for the filter popup view model. It raises property-change and error-change
 * notifications, hands out the native popup pointer from its handle, and collects destroyer
 * delegates from derived classes. Dispose(true) calls DestroyAllProperties, then disposes the
 * model observer, then the native model handle. Each step sits in a finally, so later steps run
 * even if an earlier one throws.
 */
using System;

namespace ManagedUI.Interop
{
   [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
   public partial class FilterPopupViewModelBase : IViewModelBase, IDisposable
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
         // The handler is copied to a local first, so an unsubscribe between the null test and the
         // call cannot leave a null delegate to invoke.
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
      public unsafe Cnc.LevelsManager.Observable.IFilterPopup* RawNativeModel
      {
         get
         {
            // Each read goes through the handle, so the pointer is whatever the handle's record
            // holds at that moment.
            var result = m_spNativeModel.GetNativePopup();
            global::System.GC.KeepAlive(this);
            return result;
         }

      }
      #endregion



      #region Destroyer registrar
      protected void RegisterPropertyDestroyer(System.Action destroyer)
      {
         // Adds the destroyer only if no equal delegate (same target and method) is already in the
         // chain. For example, registering DestroyRootGroupProperty twice on one instance leaves a
         // single entry. The chain invokes its entries in registration order.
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
         // Nothing is released when disposing is false, so the finalizer path does no cleanup at
         // this level. If more than one step throws, the last exception is the one that
         // propagates.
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
         // Runs after Dispose(true), so the finalizer path is skipped once cleanup has run.
         global::System.GC.SuppressFinalize(this);
         global::System.GC.KeepAlive(this);
      }
      #endregion

      #region Fields

      /// <summary>
      /// Owned here and disposed last in Dispose(true), after the observer.
      /// </summary>
      protected readonly global::FilterPopupHandle m_spNativeModel;
      protected unsafe global::IObservableModelProxy* m_pModelProxy;
      private readonly global::FilterModelObserver m_spModelObserver;

      /// <summary>
      /// Set by derived destroyer methods before they raise their change notification.
      /// </summary>
      protected bool m_InPropertyDestroyer;

      private bool m_IsDisposed;

      #endregion

      #region Destroyer List
      private System.Action m_PropertyDestroyer;
      #endregion // Destroyer List



   }
}
