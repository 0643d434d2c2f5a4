/*
 * Presents native operation references as a read-only observable list of
 * ToolpathDefaultsOperationReferenceViewModel and owns both the elements and two native handles.
 * Disposal first drops the proxy wrapping, then releases the native collection observer and
 * disposes every element. It then disposes the observer handle and the wrapping handle.
 */
namespace ManagedUI.Interop;

using BridaNix.Interop;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


[DefaultMember("Item")]
  public partial class OperationReferenceCollection : ReadOnlyObservableCollection<ToolpathDefaultsOperationReferenceViewModel>, IDisposable
  {
    private bool m_IsDisposed;
    private OperationReferenceCollection.ProxyWrapping m_ProxyWrapping;
    private readonly NativeWrappingHandle m_spWrapping;
    private readonly NativeCollectionHandle m_spCollectionObserver;

    private unsafe void ReleaseOnDispose()
    {
      // op_Assign(null) releases the current wrapping block and builds a new one around null.
      this.m_spWrapping.op_Assign(null);
      this.m_ProxyWrapping = null;
      // The observer pointer is read and handed to native release code before the handle is
      // reassigned; after reassignment it could no longer be reached.
      Module1.ReleaseCollectionObserver(this.m_spCollectionObserver.op_MemberSelection());
      this.m_spCollectionObserver.op_Assign(null);
      using (IEnumerator<ToolpathDefaultsOperationReferenceViewModel> enumerator = this.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          ToolpathDefaultsOperationReferenceViewModel current = enumerator.Current;
          // Null entries are skipped, and every element is disposed on each Dispose(true), not
          // only the first.
          if (current != null)
            current.Dispose();
        }
      }
      if (this.m_IsDisposed)
        return;
      this.ReleaseOnFinalize();
      this.m_IsDisposed = true;
    }

    private void ReleaseOnFinalize() {}

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ReleaseOnDispose();
        }
        finally
        {
          try
          {
            this.m_spCollectionObserver.Dispose();
          }
          finally
          {
            try
            {
              this.m_spWrapping.Dispose();
            }
            finally
            {
            }
          }
        }
      }
      else
      {
        this.ReleaseOnFinalize();
      }
    }

    public void Dispose()

    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Maps a native observable proxy pointer to the view model that represents it.
    /// </summary>
    public unsafe delegate ToolpathDefaultsOperationReferenceViewModel ProxyWrapping(IObservableModelProxy* proxy);
  }
