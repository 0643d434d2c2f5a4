/*
 * Base view model over a native folder-info object, holding a handle to the native model and one
 * to its observer. It raises property and error change events with itself as the sender. On
 * disposal it calls any chained command setter with null, calls each stored property setter with
 * null, resets the native model, and then disposes the observer handle followed by the native
 * handle.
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
  public partial class FolderInfoViewModelBase : System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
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
        // A single call with null runs every setter in the multicast delegate, so each one clears
        // its command.
        commandDestroyer(null);
      }
      // With the field cleared, a repeated OnDispose skips the command step.
      this.m_CommandDestroyer = null;
      // Each stored delegate gets null through DynamicInvoke; an exception from one of them comes
      // wrapped in TargetInvocationException and stops the loop, but Dispose(bool) still disposes
      // both handles in its finally blocks.
      foreach (Delegate destroyer in this.m_PropertyDestroyers)
      {
        // The property is set to null using the destroyer
        destroyer.DynamicInvoke(new object[] {null});
      }
      // The native model is reset here, before its handle is disposed in Dispose(bool).
      this.m_spNativeModel.reset();

      if (!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }

    private void OnPropertyChanged()
    {

    }

    unsafe public global::IZipToGoFolderInfo* RawNativeModel
    {
      get
      {
        // Returns the interface pointer read from the start of the native block.
        return this.m_spNativeModel.GetModel();
      }
    }

    protected readonly global::FolderInfoNativeHandle m_spNativeModel;
    private readonly global::FolderInfoObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed = false;
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();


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
          // The native handle is disposed in the inner finally, so it is released even if
          // disposing the observer handle fails.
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
      GC.SuppressFinalize(this);
    }
    }
  }
