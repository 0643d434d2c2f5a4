/*
 * Base for view models over a native extract-mode model. It holds the native model handle and a
 * model observer handle, and exposes the raw pointer through RawNativeModel. PropertyChanged and
 * ErrorsChanged handlers live in private delegate fields whose add and remove accessors are
 * synchronized on the instance. Both events are raised with the view model as sender. Subclasses
 * register property destroyers, kept as one combined delegate without duplicates. Dispose(true)
 * runs DestroyManagedResources, then disposes the observer handle, then the native model handle.
 */
namespace ManagedUI.Interop;

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeViewModel : IViewModelBase, IDisposable
{
  /// <summary>
  /// Each string holds a name used as a key; IsInvalidPropertyName holds "IsInvalid" and the
  /// severity fields hold their own names.
  /// </summary>
  public static string IsInvalidPropertyName = nameof (IsInvalid);
  public static string ErrorSeverity = nameof (ErrorSeverity);
  public static string WarningSeverity = nameof (WarningSeverity);
  public static string InformationSeverity = nameof (InformationSeverity);
  private PropertyChangedEventHandler m_PropertyChangedHandler;
  private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
  protected readonly NativeEditableExtractModeHandle m_spNativeModel;
  protected unsafe IObservableModelProxy* m_pModelProxy;
  /// <summary>
  /// Set to true by each shown destroyer as it starts.
  /// </summary>
  protected bool m_InPropertyDestroyer;
  private readonly NativeExtractModeObserverHandle m_spModelObserver;
  private bool m_IsDisposed;
  /// <summary>
  /// Combined delegate of every registered destroyer; null until the first registration.
  /// </summary>
  private Action m_PropertyDestroyer;

  public virtual event PropertyChangedEventHandler PropertyChanged
  {
    // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls cannot
    // lose a handler during the read, combine and write.
    [MethodImpl(MethodImplOptions.Synchronized)] add
    {
      this.m_PropertyChangedHandler = (PropertyChangedEventHandler) System.Delegate.Combine(this.m_PropertyChangedHandler, value);
      System.GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)] remove
    {
      this.m_PropertyChangedHandler = (PropertyChangedEventHandler) System.Delegate.Remove(this.m_PropertyChangedHandler, value);
      System.GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    // Copying the field first keeps a handler removed on another thread after the null check from
    // causing a call on null.
    PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
    if (handler == null)
      return;
    handler(sender, e);
  }

  public virtual void RaisePropertyChanged(string propertyName)
  {
    this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  }

  public virtual bool HasErrors
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
  }

  public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
  {
    [MethodImpl(MethodImplOptions.Synchronized)] add
    {
      this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>) System.Delegate.Combine(this.m_ErrorsChangedHandler, value);
      System.GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)] remove
    {
      this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>) System.Delegate.Remove(this.m_ErrorsChangedHandler, value);
      System.GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
  {
    EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
    if (handler == null)
      return;
    handler(sender, e);
  }

  public void RaiseErrorsChanged(string propertyName)
  {
    this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
  }

  public bool IsInvalid
  {
    [return: MarshalAs(UnmanagedType.U1)] get;
  }

  [Browsable(false)]
  public unsafe IZipToGoWizardManager.IEditableFileExtractMode* RawNativeModel
  {
    get
    {
      IZipToGoWizardManager.IEditableFileExtractMode* pt = this.m_spNativeModel.GetNativePointer();
      System.GC.KeepAlive(this);
      return pt;
    }
  }

  protected void RegisterPropertyDestroyer(Action destroyer)
  {
    // LastIndexOf finds an equal delegate, meaning same method and same target. If one is found
    // nothing is added, so registering A twice leaves one A. Delegate.Combine with a null first
    // argument returns the destroyer itself.
    if (this.m_PropertyDestroyer == null || System.Array.LastIndexOf<System.Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      this.m_PropertyDestroyer = (Action) System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
    System.GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        this.DestroyManagedResources();
      }
      finally
      {
        // The observer handle is disposed before the native model handle, and the finally blocks
        // run both even if DestroyManagedResources throws.
        try
        {
          ((IDisposable) this.m_spModelObserver).Dispose();
        }
        finally
        {
          ((IDisposable) this.m_spNativeModel).Dispose();
        }
      }
    }
  }

  public void Dispose()
  {
    // Dispose(true) dispatches virtually, so the most derived override runs first and chains down
    // through base.Dispose.
    this.Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }
}
