/*
 * Base for view models over a native model. It implements the property-changed and errors-changed
 * events with synchronized add and remove, gives subclasses the raw native model pointer, and
 * collects per-property destroyers into one multicast delegate without duplicates. Dispose(true)
 * runs DisposeManaged, then disposes the model observer and the native model handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class NativeViewModelBase : IViewModelBase, IDisposable {
    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;
    /// <summary>
    /// Backing delegates for the two events; each is null when no handler is attached.
    /// </summary>
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly global::NativeEditableOriginHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Set by each subclass destroyer before it clears its property.
    /// </summary>
    protected bool m_InPropertyDestroyer;
    private readonly global::NativeOriginObserver m_spModelObserver;
    private bool m_IsDisposed;
    /// <summary>
    /// Multicast delegate of the registered destroyers, built by RegisterPropertyDestroyer.
    /// </summary>
    private Action m_PropertyDestroyer;

    public virtual event PropertyChangedEventHandler PropertyChanged {
      // Synchronized instance accessors lock on this object, so concurrent add and remove calls
      // cannot lose a handler.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e) {
      // The field is read once, so raising the event does nothing when there are no handlers.
      m_PropertyChanged?.Invoke(sender, e);
    }

    public virtual void RaisePropertyChanged(string propertyName) {
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual bool HasErrors { get; }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e) {
      this.m_ErrorsChanged?.Invoke(sender, e);
    }

    public void RaiseErrorsChanged(string propertyName) {
      this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    public bool IsInvalid { get; }

    [Browsable(false)]
    public unsafe global::IToolpathDefaultsManager.IEditableDefaultsOrigin* RawNativeModel {
      get {
        // Returns the pointer held by the native model handle; KeepAlive keeps this object alive
        // until the read is done.
        global::IToolpathDefaultsManager.IEditableDefaultsOrigin* result = this.m_spNativeModel.get();
        GC.KeepAlive(this);
        return result;
      }
    }

    protected void RegisterPropertyDestroyer(
      Action destroyer) {
      // Delegates compare by target and method, so a second registration of the same instance's
      // method is found by LastIndexOf and skipped, while the first registration, made when the
      // field is null, is always added.
      if (this.m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        this.m_PropertyDestroyer = (Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(
      [MarshalAs(UnmanagedType.I1)] bool disposing) {
      // Only the disposing path does work here; each later step is in a finally, so an earlier
      // throw does not skip disposing the model observer and then the native model handle.
      if (disposing) {
        try {
          this.DisposeManaged();
        }
        finally {
          try {
            ((IDisposable) this.m_spModelObserver).Dispose();
          }
          finally {
            ((IDisposable) this.m_spNativeModel).Dispose();
          }
        }
      }
    }

    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
