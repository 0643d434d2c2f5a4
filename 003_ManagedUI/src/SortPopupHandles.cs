/*
 * Provides two sealed handles over native records for the levels sort popup. SortPopupHandle
 * exposes the ISortPopup pointer stored at the start of its record, and SortModelObserver holds
 * the observer record used by SortPopupViewModelBase. Both reset through NativeModule. Dispose
 * splits explicit and finalizer calls between a destructor helper and a finalizer helper.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.LevelsManager.Observable;

public sealed partial class SortPopupHandle : IDisposable
{
   #region Fields

   /// <summary/>
   private unsafe NativeLayouts.SortPopupRecord* pPtr;
   #endregion // Fields

   #region Pointer accessor

   /// <summary/>
   public unsafe ISortPopup* GetNativePopup()
   {
      // The first pointer-sized slot of the record is read as the popup pointer, so pPtr must
      // point at a live record; op_MemberSelection returns the same value.
      var result = (*(ISortPopup** )pPtr);
      // Keeps the handle reachable until the read is finished.
      GC.KeepAlive(this);
      return result;
   }

   /// <summary/>
   public unsafe ISortPopup* op_MemberSelection()
   {
      var result = (*(ISortPopup** )pPtr);
      GC.KeepAlive(this);
      return result;
   }
   #endregion // Pointer accessor

   #region Methods

   public unsafe void reset()
   {
      NativeModule.ResetSortPopup(pPtr);
      GC.KeepAlive(this);
   }
   #endregion // Methods

   #region Dispose pattern

   /// <summary/>
   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
         __dtorHelper();
      }
      else
      {
         __finalizerHelper();
      }
   }

   /// <summary/>
   public void Dispose()
   {
      this.Dispose(true);
      // Tells the runtime to skip finalization after explicit disposal, so the finalizer helper
      // path is not reached later.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // Dispose pattern
}

public sealed partial class SortModelObserver : IDisposable
{
   #region Fields

   /// <summary/>
   private unsafe NativeLayouts.SortModelObserverRecord* pPtr;
   #endregion // Fields

   #region Methods

   public unsafe void reset()
   {
      NativeModule.ResetSortModelObserver(this.pPtr);
      GC.KeepAlive(this);
   }
   #endregion // Methods

   #region Dispose pattern

   /// <summary/>
   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      // A true argument means an explicit Dispose call; false comes from the finalizer path.
      if (disposing)
      {
         this.__dtorHelper();
      }
      else
      {
         this.__finalizerHelper();
      }
   }

   /// <summary/>
   public void Dispose()
   {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // Dispose pattern
}
