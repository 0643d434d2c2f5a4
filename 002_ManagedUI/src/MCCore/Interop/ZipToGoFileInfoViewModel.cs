/*
 * Extends the file-info view model with a remove-file command and a path string held only in the
 * managed object. The command setter registers a lambda that points back to itself, so a later
 * call of that lambda with null clears the command, raises the change and disposes the old one.
 * Dispose(true) marks the object disposed and then always runs the base dispose.
 */
namespace MCCore.Interop
{
  using ManagedUI.Interop;
  using global::MCCore.Interop;
  using System;
  using System.Windows.Input;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using System.Windows;
  using System.Runtime.ExceptionServices;

  public class ZipToGoFileInfoViewModel : FileInfoViewModelBase
  {
    private Boolean m_IsDisposed = false;
    private ICommand m_RemoveFileCommand;
    private String m_ViewModelOnlyFilePath;

    private void OnDispose()
    {
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    private void OnPropertyChanged()
    {

    }

    [DisplayName("RemoveFile")]
    public ICommand RemoveFileCommand
    {
      get
      {
        return m_RemoveFileCommand;
      }
      private set
      {
        // Register this command to be destroyed on the destruction of this view model.
        // This prevents unnecessary memory leaks and performance hits in long running applications.
        if (value != null)
        {
          // Each non-null assignment registers one more lambda; after two assignments, disposal
          // runs the setter twice, and the second run finds the field already null and does
          // nothing.
          RegisterCommandDestroyer(x => RemoveFileCommand = x);
        }

        // Dispose of any previous commands and set the new one.
        if (m_RemoveFileCommand != value)
        {
          IDisposable oldValue = m_RemoveFileCommand as IDisposable;
          m_RemoveFileCommand = value;
          RaisePropertyChanged("RemoveFileCommand");
          // The old command is disposed only after the new one is stored and the change is raised,
          // so listeners that read the property get the new value.
          if (oldValue is IDisposable)
          {
            oldValue.Dispose();
          }
        }
      }
    }

    public String ViewModelOnlyFilePath
    {
      get
      {
        return m_ViewModelOnlyFilePath;
      }
      set
      {
        // String != compares by value, so assigning an equal path, or null over null, raises no
        // change.
        if (m_ViewModelOnlyFilePath != value)
        {
          m_ViewModelOnlyFilePath = value;
          RaisePropertyChanged("ViewModelOnlyFilePath");
        }
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          OnDispose();
        }
        finally
        {
          // Placed in finally so the base dispose still runs if OnDispose throws.
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

  }
}
