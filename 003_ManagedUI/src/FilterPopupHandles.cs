/*
 * Provides two sealed handles over native records for the levels filter popup. FilterPopupHandle
 * hands out the popup interface pointer stored at the start of its record, and FilterModelObserver
 * holds an observer record. Both reset their record through NativeModule. Their Dispose sends an
 * explicit call to the destructor helper and a finalizer call to the finalizer helper.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.LevelsManager.Observable;

public sealed partial class FilterPopupHandle : IDisposable
{
   #region Fields

   /// <summary/>
   private unsafe NativeLayouts.FilterPopupRecord* pPtr;
   #endregion // Fields

   #region Pointer accessor

   /// <summary/>
   public unsafe IFilterPopup* GetNativePopup()
   {
      // Reads the first pointer-sized slot of the record as the popup pointer, so pPtr must point
      // at a live record. op_MemberSelection does the same read.
      var result = (*(IFilterPopup** )pPtr);
      // Keeps the handle reachable until the pointer has been read, so a finalizer cannot run
      // partway through.
      GC.KeepAlive(this);
      return result;
   }

   /// <summary/>
   public unsafe IFilterPopup* op_MemberSelection()
   {
      var result = (*(IFilterPopup** )pPtr);
      GC.KeepAlive(this);
      return result;
   }
   #endregion // Pointer accessor

   #region Methods

   public unsafe void reset()
   {
      NativeModule.ResetFilterPopup(pPtr);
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
      // After explicit disposal the runtime is told to skip this object's finalizer, so the
      // finalizer path is not taken afterwards.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // Dispose pattern
}

public sealed partial class FilterModelObserver : IDisposable
{
   #region Fields

   /// <summary/>
   private unsafe NativeLayouts.FilterModelObserverRecord* pPtr;
   #endregion // Fields

   #region Methods

   public unsafe void reset()
   {
      NativeModule.ResetFilterModelObserver(pPtr);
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
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
   #endregion // Dispose pattern
}
