/*
 * Base view model over a native file-extract-mode object, holding a handle to the native model and
 * one to its observer block. Command setters are chained into one multicast delegate. On disposal
 * that delegate is called with null, then each stored property setter is called with null, the
 * native model is reset, and finally the observer handle and the native handle are disposed, in
 * that order.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Windows.Input;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ManagedUI.Interop
  {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class FileExtractModeViewModelBase : System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
    {
    public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void raise_PropertyChanged(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (PropertyChanged != null)
        {
        PropertyChanged(sender, e);
        }
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Get-only auto-property, so only a constructor can assign it; otherwise it reads false.
    /// </summary>
    public virtual bool HasErrors
    {
      get;
    }
    public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

    protected virtual void raise_ErrorsChanged(global::System.Object sender, global::System.ComponentModel.DataErrorsChangedEventArgs e)
    {
      if (ErrorsChanged != null)
        {
        ErrorsChanged(sender, e);
        }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
    }
    
    private void OnDispose()
    {
      // Since multiple objects may use this command, any previous values must be disposed
      Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        // One call with null runs every chained setter, and each of them clears and disposes its
        // own command.
        commandDestroyer(null);
      }
      // Clearing the field means a second OnDispose finds no delegate and calls no setters.
      this.m_CommandDestroyer = null;
      // DynamicInvoke passes null as the single argument; an exception from a setter arrives
      // wrapped in TargetInvocationException and ends the loop.
      foreach (Delegate destroyer in this.m_PropertyDestroyers)
      {
        // The property is set to null using the destroyer
        destroyer.DynamicInvoke(new object[] {null});
      }
      // The reset happens here, before Dispose(bool) disposes the handle itself in its finally
      // block.
      this.m_spNativeModel.reset();

      if (!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }

    private void OnPropertyChanged()
    {

    }

    unsafe public global::IZipToGoWizardManager.IEditableFileExtractMode* RawNativeModel
    {
      get
      {
        return this.m_spNativeModel.GetModel();
      }
    }

    protected readonly global::FileExtractModeNativeHandle m_spNativeModel;
    private readonly global::FileExtractModeObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed = false;
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();


    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Combine with a null first argument returns the setter itself; later calls append, so
      // setters run in registration order and one registered twice runs twice.
      this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
    }
    


    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          this.OnDispose();
        }
        finally
        {
          // The nested finally disposes the native handle even if disposing the observer handle
          // throws; the observer handle always goes first.
          try
          {
            ((System.IDisposable)this.m_spModelObserverImpl).Dispose();
          }
          finally
          {
            ((System.IDisposable)this.m_spNativeModel).Dispose();
          }
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // SuppressFinalize follows the full dispose.
      GC.SuppressFinalize(this);
    }
    }
  }
