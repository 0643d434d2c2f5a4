/*
 * Base view model over a native graphics-overlay manager. It raises property and error
 * notifications, and exposes the manager pointer held by its handle. Derived classes register
 * property destroyers into a deduplicated chain. Disposal releases resources, then the observer
 * handle, then the model handle. Derived classes may override RaisePropertyChanged, and
 * m_InPropertyDestroyer lets such overrides tell teardown apart from an ordinary change.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class GraphicsOverlayViewModelBase : IViewModelBase, IDisposable
  {
    #region Events

    #region PropertyChanged

    /// <summary>
    /// Synchronized makes the event's add and remove accessors lock on the instance, so handlers
    /// subscribed from several threads are not lost.
    /// </summary>
    [method: MethodImpl(MethodImplOptions.Synchronized)]
    public virtual event PropertyChangedEventHandler PropertyChanged;

    #region override

    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Reads the field once, so a handler removed on another thread cannot leave it null.
      this.PropertyChanged?.Invoke(sender, e);
    } //End raise_PropertyChanged event delegate

    ///<inheritdoc />
    public virtual void RaisePropertyChanged(string propertyName)
    {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    } //End RaisePropertyChanged wrapper

    #endregion

    #endregion
    #region ErrorsChanged

    [method: MethodImpl(MethodImplOptions.Synchronized)]
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    #region override

    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
      this.ErrorsChanged?.Invoke(sender, e);
    } //End raise_ErrorsChanged event delegate

    #endregion

    #endregion

    #endregion

    #region Fields

    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;

    protected readonly GraphicsOverlayManagerHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Derived destroyers set this before nulling their property, so their RaisePropertyChanged
    /// overrides can skip rebuilding a value during teardown.
    /// </summary>
    protected bool m_InPropertyDestroyer;
    private readonly GraphicsObserverHandle m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    #endregion

    #region Methods
    /// <inheritdoc />
    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    #region RawNativeModel
    [Browsable(false)]
    public unsafe IGraphicsOverlayManager* RawNativeModel
    {
      get
      {
        return m_spNativeModel.GetManager();
      }
    }
    #endregion

    #region Helpers
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Delegates with the same target and method compare equal, so registering one destroyer
      // twice leaves a single entry. While nothing is registered the field is null, and the lookup
      // is skipped.
      if (m_PropertyDestroyer == null ||
          Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      {
        m_PropertyDestroyer += destroyer;
      }
    } //End RegisterPropertyDestroyer

    protected unsafe void InitializeCursorCollection
                     (ref AutoCursorPositionCollection @field,
                      IEditableAutoCursorPositionCollection* collection)
    {
      // The editable collection pointer is reinterpreted as the native collection type and
      // wrapped. Through the ref parameter, the new wrapper replaces whatever the caller's field
      // held.
      @field = new AutoCursorPositionCollection
                                            ((NativeCursorPositionCollection*)collection);
    }

    #endregion

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // dispose-only, i.e. non-finalizable logic
        try
        {
          ReleaseResources();
        }
        finally
        {
          // Nested finally blocks dispose the observer handle and then the model handle, even if
          // ReleaseResources or the observer disposal throws.
          try
          {
            m_spModelObserver.Dispose();
          }
          finally
          {
            m_spNativeModel.Dispose();
          }
        }
      }
    } // end protected virtual void Dispose(bool disposing)

    public void Dispose()
    {
      // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion // Methods
  } //End partial class GraphicsOverlayViewModelBase
}
