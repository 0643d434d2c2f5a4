/*
 * Code-behind for a WPF user control whose only added state is the PlanesManagerDataContext
 * dependency property, which holds any object and starts as null.
 */
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.PlanesManager
{
    /// <summary>
    /// Interaction logic for GroupTreeItemParameters.xaml
    /// </summary>
    public partial class GroupTreeItemParameters : UserControl
    {
        /// <summary>
        /// Registering it as a dependency property lets XAML bind to it, and bindings set it
        /// directly through the property system rather than through the wrapper below.
        /// </summary>
        public static readonly DependencyProperty PlanesManagerDataContextProperty =
            DependencyProperty.Register(nameof(PlanesManagerDataContext), typeof(object),
            typeof(GroupTreeItemParameters), new PropertyMetadata(null));

        public GroupTreeItemParameters()
        {
            this.InitializeComponent();
        }

        public object PlanesManagerDataContext
        {
            get => this.GetValue(PlanesManagerDataContextProperty);
            set => this.SetValue(PlanesManagerDataContextProperty, value);
        }
    }
}
