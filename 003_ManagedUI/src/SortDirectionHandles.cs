/*
 * Provides two sealed handles for a sort direction in the levels sort popup. SortDirectionHandle
 * returns the editable sort direction pointer kept at the start of its native record, while
 * SortDirectionObserver holds an observer record. Each passes its record to NativeModule on reset.
 * Dispose routes an explicit call to the destructor helper and a finalizer call to the finalizer
 * helper.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class SortDirectionHandle : IDisposable
{
   #region Fields

   /// <summary/>
   private unsafe SortDirectionRecord* pPtr;
   #endregion // Fields

   #region Pointer accessor

   /// <summary/>
   public unsafe Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* GetNativeDirection()
   {
      // The record's first pointer-sized slot holds the direction pointer, so pPtr must refer to a
      // live record. op_MemberSelection performs the same read.
      var result = (*(Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection** )pPtr);
      // Keeps the handle alive until the read is done, so a finalizer cannot run in the middle of
      // it.
      GC.KeepAlive(this);
      return result;
   }

   /// <summary/>
   public unsafe Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection* op_MemberSelection()
   {
      var result = (*(Cnc.LevelsManager.Observable.ISortPopup.IEditableSortDirection** )pPtr);
      GC.KeepAlive(this);
      return result;
   }
   #endregion // Pointer accessor

   #region Methods

   public unsafe void reset()
   {
      // Hands the record to NativeModule to reset the direction it holds.
      NativeModule.ResetSortDirection(pPtr);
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
      // Once Dispose(true) has run, the runtime is told not to finalize this object, so the
      // finalizer path is not taken.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // Dispose pattern
}

public sealed partial class SortDirectionObserver : IDisposable
{
   #region Fields

   /// <summary/>
   private unsafe SortDirectionObserverRecord* pPtr;
   #endregion // Fields

   #region Methods

   public unsafe void reset()
   {
      NativeModule.ResetSortDirectionObserver(pPtr);
      GC.KeepAlive(this);
   }
   #endregion // Methods

   #region Dispose pattern

   /// <summary/>
   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      // Explicit disposal goes to the destructor helper, and finalization goes to the finalizer
      // helper.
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
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // Dispose pattern
}
