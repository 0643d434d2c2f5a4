/*
 * Builds the bindable side of a levels filter popup over a native IFilterPopup model. It exposes a
 * root group reference taken from the model, plus six commands (Opening, Closed, ToggleExpansion,
 * ClearAll, OK and Cancel), each made from the model by name. Each member gets a destroyer
 * registered with FilterPopupViewModelBase, which keeps them in one delegate chain in registration
 * order. On Dispose(true) the base calls DestroyAllProperties before it releases its model
 * observer and native handle.
 */
using QuameFen.MVVM;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Levels;
using ManagedUI.Interop;
using System.ComponentModel;

namespace BridaNix.ViewModels.LevelsManager
{
   public class FilterPopupViewModel : FilterPopupViewModelBase
   {
      #region Fields

      /// <summary/>
      private GroupReferenceViewModel m_RootGroup;

      /// <summary/>
      private ICommand m_OpeningCommand;

      /// <summary/>
      private ICommand m_ClosedCommand;

      /// <summary/>
      private ICommand m_ToggleExpansionCommand;

      /// <summary/>
      private ICommand m_ClearAllCommand;

      /// <summary/>
      private ICommand m_OKCommand;

      /// <summary/>
      private ICommand m_CancelCommand;


      #endregion // Fields

      #region Constructor

      /// <summary>
      /// Made over the levels filter's model: the tree of group references is the model's, and each
      /// command runs the model's function of the same name; each is registered for teardown.
      /// </summary>
      public unsafe FilterPopupViewModel(global::Cnc.LevelsManager.Observable.IFilterPopup* pNativeModel)
         : base(pNativeModel)
      {
         // The root group is created and registered before any command, so its destroyer is first
         // in the chain.
         m_RootGroup = new GroupReferenceViewModel(Module1.GetModel<IObservableModelProxy>(pNativeModel, "RootGroup"));
         // RegisterPropertyDestroyer ignores a destroyer already in the chain, so each method here
         // is added once. The seven methods are distinct, giving seven entries in the order
         // registered.
         RegisterPropertyDestroyer(DestroyRootGroupProperty);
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

      #endregion // Constructor

      #region Dispose pattern

      /// <summary/>
      private bool m_IsDisposed = false;

      /// <summary/>
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // Only the disposing branch matters for cleanup. The base's Dispose(false) does nothing,
         // so the finalizer path releases nothing at either level. The base call sits in finally,
         // so it runs even if the local step throws.
         if (disposing)
         {
            try
            {
               if (!m_IsDisposed)
               {
                  // Records the first explicit disposal; repeated calls still reach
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

      #endregion // Dispose pattern

      #region Plain Properties

      /// <summary/>
      public GroupReferenceViewModel RootGroup
      {
         get { return m_RootGroup; }
      }

      /// <summary>
      /// The flag is set first, so handlers of the RootGroup notification already see it true. The
      /// field is nulled before the change is raised, so a binding that re-reads it gets null, and
      /// the old group is disposed only after listeners have been told. The null test means a
      /// repeat call just raises the change again.
      /// </summary>
      private void DestroyRootGroupProperty()
      {
         m_InPropertyDestroyer = true;
         GroupReferenceViewModel tmp = m_RootGroup;
         m_RootGroup = null;
         RaisePropertyChanged("RootGroup");

         if (tmp != null)
            tmp.Dispose();
         // Keeps this view model reachable until the method ends, so it cannot be finalized during
         // teardown.
         GC.KeepAlive(this);
      }
      #endregion // Plain Properties

      #region Command Properties

      /// <summary/>
      [DisplayName("OpeningCommand")]
      public ICommand OpeningCommand
      {
         get { return m_OpeningCommand; }
      }

      /// <summary>
      /// Each command destroyer follows the root group's order of steps, but it disposes the old
      /// command only when its type implements IDisposable. A null field fails that test, so a
      /// second call disposes nothing.
      /// </summary>
      private void DestroyOpeningCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand tmp = m_OpeningCommand;
         m_OpeningCommand = null;
         RaisePropertyChanged("OpeningCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("ClosedCommand")]
      public ICommand ClosedCommand
      {
         get { return m_ClosedCommand; }
      }

      private void DestroyClosedCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand tmp = m_ClosedCommand;
         m_ClosedCommand = null;
         RaisePropertyChanged("ClosedCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("ToggleExpansionCommand")]
      public ICommand ToggleExpansionCommand
      {
         get { return m_ToggleExpansionCommand; }
      }

      private void DestroyToggleExpansionCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand tmp = m_ToggleExpansionCommand;
         m_ToggleExpansionCommand = null;
         RaisePropertyChanged("ToggleExpansionCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("ClearAllCommand")]
      public ICommand ClearAllCommand
      {
         get { return m_ClearAllCommand; }
      }

      private void DestroyClearAllCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand tmp = m_ClearAllCommand;
         m_ClearAllCommand = null;
         RaisePropertyChanged("ClearAllCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("OKCommand")]
      public ICommand OKCommand
      {
         get { return m_OKCommand; }
      }

      private void DestroyOKCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand tmp = m_OKCommand;
         m_OKCommand = null;
         RaisePropertyChanged("OKCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }

      /// <summary/>
      [DisplayName("CancelCommand")]
      public ICommand CancelCommand
      {
         get { return m_CancelCommand; }
      }

      private void DestroyCancelCommandProperty()
      {
         m_InPropertyDestroyer = true;
         ICommand tmp = m_CancelCommand;
         m_CancelCommand = null;
         RaisePropertyChanged("CancelCommand");

         if (tmp is IDisposable)
            ((IDisposable)tmp).Dispose();
         GC.KeepAlive(this);
      }
      #endregion // Command Properties

   }
}
