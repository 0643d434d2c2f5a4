/*
 * Supplies the shared machinery for toolpath group view models: change and error notification,
 * access to the native toolpath group through NativeModelHandle, and teardown in a fixed order.
 * Derived setters register destroyer delegates here. Dispose(true) first calls the combined
 * command destroyer and then each property destroyer with null, resets the native model, and
 * finally disposes the observer handle and then the model handle. SetOperationsFromNative wraps a
 * native collection pointer in an OperationReferenceCollection and passes it to a derived setter.
 */
namespace ManagedUI.Interop;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Input;


[TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NativeToolpathGroupBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChangedHandler;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
    protected readonly NativeModelHandle m_spNativeModel;
    private readonly ToolpathGroupObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// Multicast delegate holding every registered command setter; one call with null clears all of
    /// them.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Holds setters with different parameter types, which is why they are invoked through
    /// DynamicInvoke rather than a typed call.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    private unsafe void ReleaseOnDispose()
    {
      object[] parameters;

      Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        // Commands are cleared first, and the native model is reset only after every registered
        // property has been set to null.
        commandDestroyer(null);
        // Nulled so that a repeated Dispose(true) skips the command setters.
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
            // Each destroyer receives a single null argument. If a setter throws, the exception
            // arrives wrapped in TargetInvocationException and skips the remaining destroyers and
            // the reset, but Dispose still disposes both handles in its finally blocks.
            current.DynamicInvoke(parameters);
          }
          while (enumerator.MoveNext());
        }
      }
      this.m_spNativeModel.reset();
      if (!this.m_IsDisposed)
        this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized on an instance accessor locks on this, so concurrent subscribe and
      // unsubscribe calls cannot lose a handler.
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
      // Reading the field once keeps the null check and the invocation on the same delegate, even
      // if a handler is removed in between.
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

    public unsafe IToolpathDefaultsToolpathGroup* RawNativeModel
    {
      get
      {
        // KeepAlive keeps this object, and with it the handle, reachable until the pointer has
        // been read.
        IToolpathDefaultsToolpathGroup* native = this.m_spNativeModel.GetModel();
        GC.KeepAlive(this);
        return native;
      }
    }

    protected void RegisterEditableStringDestroyer(Action<EditableStringViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterOperationsDestroyer(Action<OperationReferenceCollection> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Delegate.Combine returns setter unchanged when the field is still null, so the first
      // registration needs no special case.
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(this.m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Nothing is released when disposing is false. The nested finally blocks ensure the observer
      // and model handles are disposed even if an earlier step throws.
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

    protected unsafe void SetOperationsFromNative(
      Action<OperationReferenceCollection> setter,
      IToolpathDefaultsOperationReferenceCollection* collection)
    {
      // The new collection goes straight to the setter. The setter takes ownership and disposes
      // the collection it replaces.
      setter(new OperationReferenceCollection((NativeCollectionPointer*) collection));
      GC.KeepAlive(this);
    }
  }
