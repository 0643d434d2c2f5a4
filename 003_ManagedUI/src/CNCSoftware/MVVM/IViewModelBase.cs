// The interop bases name IViewModelBase without importing its namespace.
global using CNCSoftware.MVVM;
using System;
using System.ComponentModel;

namespace CNCSoftware.MVVM
{
    /// <summary>
    /// What every view model over a native model offers its views: change and error notices, and
    /// disposal of the native model it holds.
    /// </summary>
    public interface IViewModelBase : INotifyPropertyChanged, IDisposable
    {
        event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        void RaisePropertyChanged(string propertyName);

        void RaiseErrorsChanged(string propertyName);
    }
}
