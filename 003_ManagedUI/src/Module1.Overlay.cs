using System;
using System.Windows.Input;
using CNCSoftware.MVVM;

internal partial class Module1
{
    /// <summary>
    /// A command that runs the model's function of that name on the model, handing it the argument,
    /// or, without one, the command's parameter.
    /// </summary>
    internal static unsafe ICommand NewModelCommand(void* model, string function, object argument = null)
    {
        IntPtr target = (IntPtr)model;
        return new RelayCommand(parameter => InvokeModel((void*)target, function, argument ?? parameter));
    }
}
