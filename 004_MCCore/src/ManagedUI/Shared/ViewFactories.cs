using System;
using System.Collections.Generic;
using System.Windows;

namespace ManagedUI.Shared
{
    /// <summary>
    /// Where the program looks a view up for a view model: each view factory is registered under the
    /// type of the view model that the view shows.
    /// </summary>
    public static class ViewFactories
    {
        static readonly Dictionary<Type, Func<FrameworkElement>> s_Factories = new Dictionary<Type, Func<FrameworkElement>>();

        public static void Register(Type viewModelType, Func<FrameworkElement> factory)
        {
            s_Factories[viewModelType] = factory;
        }

        /// <summary>
        /// Creates the view registered for the view model's type (or its nearest base type) and
        /// shows the view model in it; null when no view is registered for it.
        /// </summary>
        public static FrameworkElement CreateView(object viewModel)
        {
            for (Type type = viewModel.GetType(); type != null; type = type.BaseType)
            {
                if (s_Factories.TryGetValue(type, out Func<FrameworkElement> factory))
                {
                    FrameworkElement view = factory();
                    view.DataContext = viewModel;
                    return view;
                }
            }
            return null;
        }
    }
}
