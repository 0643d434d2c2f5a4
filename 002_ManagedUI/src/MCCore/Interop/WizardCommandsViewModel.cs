namespace MCCore.Interop
{
  using ManagedUI.Interop;
  using global::MCCore.Interop;
  using System;
  using System.Windows.Input;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using System.Runtime.ExceptionServices;

  /// <summary>
  /// Exposes the wizard's OK, Apply, Cancel and Help commands for binding.
  /// </summary>
  public class WizardCommandsViewModel : WizardManagerViewModelBase, IDisposable
  {
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    private void OnDispose()
    {

    }

    private void OnPropertyChanged()
    {

    }

    [DisplayName("OK")]
    public ICommand OKCommand
    {
      get
      {
        return m_OKCommand;
      }
      private set
      {
        // Register this command to be destroyed on the destruction of this view model.
        // This prevents unnecessary memory leaks and performance hits in long running applications.
        if (value != null)
        {
          // This setter is private, so these commands are set only inside this class.
          RegisterCommandDestroyer(x => OKCommand = x);
        }

        // Dispose of any previous commands and set the new one.
        if (m_OKCommand != value)
        {
          // The old value is saved first so it can be disposed after bindings have moved to the
          // new command.
          IDisposable oldValue = m_OKCommand as IDisposable;
          m_OKCommand = value;
          RaisePropertyChanged("OKCommand");
          // A non-disposable command is simply dropped.
          if (oldValue is IDisposable)
          {
            oldValue.Dispose();
          }
        }
      }
    }

    [DisplayName("Apply")]
    public ICommand ApplyCommand
    {
      get
      {
        return m_ApplyCommand;
      }
      private set
      {
        // Register this command to be destroyed on the destruction of this view model.
        // This prevents unnecessary memory leaks and performance hits in long running applications.
        if (value != null)
        {
          // Each non-null assignment registers another destroyer; the combined chain nulls this
          // property when the base class is disposed.
          RegisterCommandDestroyer(x => ApplyCommand = x);
        }

        // Dispose of any previous commands and set the new one.
        if (m_ApplyCommand != value)
        {
          // The property change is raised before the old command is disposed, so bound controls
          // release it first.
          IDisposable oldValue = m_ApplyCommand as IDisposable;
          m_ApplyCommand = value;
          RaisePropertyChanged("ApplyCommand");
          if (oldValue is IDisposable)
          {
            oldValue.Dispose();
          }
        }
      }
    }

    [DisplayName("Cancel")]
    public ICommand CancelCommand
    {
      get
      {
        return m_CancelCommand;
      }
      private set
      {
        // Register this command to be destroyed on the destruction of this view model.
        // This prevents unnecessary memory leaks and performance hits in long running applications.
        if (value != null)
        {
          // Cancel takes part in the same destroyer chain as the other commands.
          RegisterCommandDestroyer(x => CancelCommand = x);
        }

        // Dispose of any previous commands and set the new one.
        if (m_CancelCommand != value)
        {
          // Reference equality; reassigning the same instance does nothing.
          IDisposable oldValue = m_CancelCommand as IDisposable;
          m_CancelCommand = value;
          RaisePropertyChanged("CancelCommand");
          if (oldValue is IDisposable)
          {
            oldValue.Dispose();
          }
        }
      }
    }

    [DisplayName("Help")]
    public ICommand HelpCommand
    {
      get
      {
        return m_HelpCommand;
      }
      private set
      {
        // Register this command to be destroyed on the destruction of this view model.
        // This prevents unnecessary memory leaks and performance hits in long running applications.
        if (value != null)
        {
          // Help is cleared in the same teardown chain.
          RegisterCommandDestroyer(x => HelpCommand = x);
        }

        // Dispose of any previous commands and set the new one.
        if (m_HelpCommand != value)
        {
          // The old Help command is disposed after the change notification is raised.
          IDisposable oldValue = m_HelpCommand as IDisposable;
          m_HelpCommand = value;
          RaisePropertyChanged("HelpCommand");
          if (oldValue is IDisposable)
          {
            oldValue.Dispose();
          }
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
          // OnDispose is empty here; the real cleanup happens in the base.
          OnDispose();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // Only native finalization happens on the finalizer path.
        base.Dispose(false);
      }
    }
  }
}
