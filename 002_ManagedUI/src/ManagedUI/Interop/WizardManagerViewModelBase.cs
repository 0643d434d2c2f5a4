/*
 * Base view model over the native wizard manager. It holds a native model handle, an observer
 * handle, one multicast delegate of command setters, and a list of typed property setters. Derived
 * classes register a setter for each command and each child view model they create. On disposal
 * every command setter and every property setter is called with null, the native model is reset,
 * and then the observer handle and the native handle are disposed in that order.
 * ApplyFileInfoCollection wraps a native collection pointer in a new managed view model.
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
  public partial class WizardManagerViewModelBase : System.ComponentModel.INotifyPropertyChanged, global::System.ComponentModel.INotifyDataErrorInfo, global::System.IDisposable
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
        // Calling the combined delegate once with null runs every registered command setter, so
        // each command is cleared and disposed.
        commandDestroyer(null);
      }
      // With the field cleared, a second OnDispose skips the command step.
      this.m_CommandDestroyer = null;
      // Each stored setter receives null through DynamicInvoke, which clears the child view model
      // it manages; an exception inside one arrives wrapped in TargetInvocationException and ends
      // the loop.
      foreach (Delegate destroyer in this.m_PropertyDestroyers)
      {
        // The property is set to null using the destroyer
        destroyer.DynamicInvoke(new object[] {null});
      }
      // The native model is reset only after the managed children are cleared, and before
      // Dispose(bool) disposes the handle itself.
      this.m_spNativeModel.reset();

      if (!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }

    private void OnPropertyChanged()
    {

    }

    unsafe public global::IZipToGoWizardManager* RawNativeModel
    {
      get
      {
        // Returns the interface pointer read from the start of the native wizard manager block.
        return this.m_spNativeModel.GetModel();
      }
    }

    protected readonly global::WizardManagerNativeHandle m_spNativeModel;
    private readonly global::WizardManagerObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed = false;
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
    

    /// <summary>
    /// Every Register...Setter method adds its typed setter to the same list, so OnDispose calls
    /// them all with null in registration order; registering the same setter twice makes it run
    /// twice.
    /// </summary>
    protected void RegisterStringSetter(Action<global::ManagedUI.Interop.EditableStringViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterBoolSetter(Action<global::ManagedUI.Interop.EditableBoolViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterFileInfoSetter(Action<global::MCCore.Interop.ZipToGoFileInfoViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterFileExtractModeSetter(Action<global::MCCore.Interop.ZipToGoWizardManagerViewModel.EditableFileExtractModeViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterFolderInfoSetter(Action<global::ManagedUI.Interop.EditableFolderViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterEditableFileInfoSetter(Action<global::ManagedUI.Interop.EditableFileFilterViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterFileInfoCollectionSetter(Action<global::ManagedUI.Interop.FileInfoCollectionViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }

    protected void RegisterFolderInfoViewModelSetter(Action<global::MCCore.Interop.ZipToGoFolderInfoViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
    }
    

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Combine with a null first argument returns the setter itself; later calls append, so
      // commands are cleared in registration order.
      this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
    }
    

    protected unsafe void ApplyFileInfoCollection(Action<global::ManagedUI.Interop.FileInfoCollectionViewModel> setter, global::IZipToGoFileInfoCollection* collection)
    {
      // Each call casts the collection pointer to FileInfoCollectionNative*, wraps it in a new
      // FileInfoCollectionViewModel and passes that to the setter; what becomes of an earlier
      // wrapper depends on the setter.
      setter(new global::ManagedUI.Interop.FileInfoCollectionViewModel((global::FileInfoCollectionNative*)collection));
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
          // throws.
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
