/*
 * Loads its layout from XAML and adds one bindable object, PlanesManagerDataContext, that is
 * stored separately from the control's own DataContext.
 */
using QuameFen.Controls;
using MCCore.ViewModels;
using MCCore.ViewModels.Data;
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.PlanesManager
{
    public partial class PlaneTreeItemParameters : UserControl
    {
        public PlaneTreeItemParameters()
        {
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Registered with a null default and no change callback, so setting it only stores the
        /// value for bindings to read.
        /// </summary>
        public static readonly DependencyProperty PlanesManagerDataContextProperty =
            DependencyProperty.Register("PlanesManagerDataContext", typeof(object), typeof(PlaneTreeItemParameters),
                new PropertyMetadata(null));

        public object PlanesManagerDataContext
        {
            get
            {
                return (GetValue(PlanesManagerDataContextProperty));
            }
            set
            {
                SetValue(PlanesManagerDataContextProperty, value);
            }
        }

        #endregion // Properties
    }
}
