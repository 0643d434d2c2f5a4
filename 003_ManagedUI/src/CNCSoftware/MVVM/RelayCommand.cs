using System;
using System.Windows.Input;

namespace CNCSoftware.MVVM
{
    /// <summary>
    /// A command over a view model's On...Command handler and its optional Can...Command guard.
    /// WPF asks CanExecute again whenever the command manager suggests a requery.
    /// </summary>
    public class RelayCommand : ICommand
    {
        readonly Action<object> m_Execute;
        readonly Func<object, bool> m_CanExecute;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
            : this(parameter => execute(), canExecute == null ? null : parameter => canExecute())
        {
        }

        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            m_Execute = execute;
            m_CanExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => m_CanExecute == null || m_CanExecute(parameter);

        public void Execute(object parameter) => m_Execute(parameter);
    }

    /// <summary>
    /// A command whose handler takes a typed parameter.
    /// </summary>
    public class RelayCommand<T> : RelayCommand
    {
        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
            : base(parameter => execute((T)parameter), canExecute == null ? null : parameter => canExecute((T)parameter))
        {
        }
    }
}
