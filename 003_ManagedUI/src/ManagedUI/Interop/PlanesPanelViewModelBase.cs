/*
 * Base view model over a native planes-manager overlay panel, built like the graphics-overlay
 * base. It provides notifications, the raw panel pointer read from its handle, a deduplicated
 * destroyer chain and ordered disposal. PlanesManagerOverlayPanelViewModel derives from it. That
 * class registers one destroyer per property and overrides RaisePropertyChanged to refresh its
 * selected-plane reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Cnc.GraphicsOverlay.Observable;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class PlanesPanelViewModelBase : IViewModelBase, IDisposable
  {
    #region Events

    #region PropertyChanged

    /// <summary>
    /// The add and remove accessors lock on the instance, so concurrent subscriptions are not lost.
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
    ///<inheritdoc />
    public virtual bool HasErrors { get { return false; } }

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

    protected readonly PlanesPanelHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Derived destroyers set this to true before clearing a property. While it is set,
    /// PlanesManagerOverlayPanelViewModel does not fetch a new selected plane on a SelectedPlane
    /// notification.
    /// </summary>
    protected bool m_InPropertyDestroyer;
    private readonly PlanesObserverHandle m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    #endregion

    #region Properties

    #region IsInvalid

    /// <summary>
    /// Get-only, so its value can only be set during construction.
    /// </summary>
    public bool IsInvalid { get; }

    #endregion
    #region RawNativeModel
    /// <summary>
    /// Browsable(false) keeps the raw pointer out of property-grid listings produced through the
    /// ExpandableObjectConverter.
    /// </summary>
    [Browsable(false)]
    public unsafe IPlanesManagerOverlayPanel* RawNativeModel
    {
      get
      {
        return m_spNativeModel.GetPanel();
      }
    }
    #endregion
    #endregion
    #region Methods
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Example: the derived constructor registers eight destroyers. Registering any of them again
      // finds it in the invocation list and adds nothing.
      if (m_PropertyDestroyer == null ||
          Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      {
        m_PropertyDestroyer += destroyer;
      }
    } //End RegisterPropertyDestroyer

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // dispose-only, i.e. non-finalizable logic
        try
        {
          // ReleaseResources runs first, then the observer handle, then the panel handle. Each
          // later step sits in a finally, so it still runs if an earlier one throws.
          ReleaseResources();
        }
        finally
        {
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

    /// <inheritdoc />
    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    #endregion // Methods
  } //End partial class PlanesPanelViewModelBase
}
