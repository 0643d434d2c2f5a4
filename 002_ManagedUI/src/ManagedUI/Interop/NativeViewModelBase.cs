/*
 * Supplies the shared machinery for view models over one native operation reference: property
 * change and data error events, the raw native pointer from NativeOperationHandle, and teardown.
 * Derived command setters register through RegisterCommandDestroyer. Dispose(true) calls those
 * setters once with null, invokes any delegates in the property destroyer list the same way, and
 * resets the native handle. It then disposes the observer handle followed by the native handle.
 */
namespace ManagedUI.Interop;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Input;


[TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NativeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChangedHandler;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
    protected readonly NativeOperationHandle m_spNativeModel;
    private readonly OperationReferenceObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// One multicast delegate combining every registered command setter.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Delegates in this list are called with a single null argument through DynamicInvoke, so each
    /// must accept exactly one reference-type parameter.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    private unsafe void ReleaseOnDispose()
    {
      object[] parameters;

      Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        // A single call with null runs every combined setter; each one disposes its command and
        // stores null.
        commandDestroyer(null);
        // Nulled so a second Dispose(true) does not run the setters again.
        this.m_CommandDestroyer = null;
      }
      using (List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator())
      {
        if (enumerator.MoveNext())
        {
          do
          {
            Delegate current = enumerator.Current;
            parameters = new object[1]{ null };
            current.DynamicInvoke(parameters);
          }
          while (enumerator.MoveNext());
        }
      }
      // The handle is reset only after all command and property setters have run.
      this.m_spNativeModel.reset();
      if (!this.m_IsDisposed)
        this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Accessor locks on this, so handler lists stay consistent under concurrent subscription.
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_PropertyChangedHandler = (PropertyChangedEventHandler) Delegate.Combine(this.m_PropertyChangedHandler, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_PropertyChangedHandler = (PropertyChangedEventHandler) Delegate.Remove(this.m_PropertyChangedHandler, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(
      object sender,
      PropertyChangedEventArgs e)
    {
      // The local copy keeps the null check and the invocation on the same delegate.
      PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
      if (handler == null)
        return;
      handler(sender, e);
    }

    public virtual void RaisePropertyChanged(string propertyName) => this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(this.m_ErrorsChangedHandler, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(this.m_ErrorsChangedHandler, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(
      object sender,
      DataErrorsChangedEventArgs e)
    {
      EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
      if (handler == null)
        return;
      handler(sender, e);
    }

    public unsafe IToolpathDefaultsOperationReference* RawNativeModel
    {
      get
      {
        // The pointer is read from the handle's storage, and KeepAlive holds this object reachable
        // until the read completes.
        IToolpathDefaultsOperationReference* native = this.m_spNativeModel.GetOperationReference();
        GC.KeepAlive(this);
        return native;
      }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Starts from a null field on the first call; Combine then just returns setter.
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(this.m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only the disposing path releases anything. The finally chain disposes both handles even if
      // ReleaseOnDispose throws.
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
            this.m_spModelObserverImpl.Dispose();
          }
          finally
          {
            try
            {
              this.m_spNativeModel.Dispose();
            }
            finally
            {
            }
          }
        }
      }
    }

    public void Dispose()

    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    public void RaiseErrorsChanged(string propertyName) => this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
  }
