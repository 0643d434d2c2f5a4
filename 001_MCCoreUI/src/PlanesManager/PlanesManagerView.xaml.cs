using ActiproSoftware.Windows.Controls;
using MCCore.ViewModels;
using MCCore.ViewModels.Data;
using System.Windows;
using System.Windows.Controls.Primitives;
using UserControl = System.Windows.Controls.UserControl;

namespace MCCore.UI.PlanesManager
{
    public partial class PlanesManagerView : UserControl
    {
        /// <summary>
        /// Layout comes entirely from the XAML; the constructor only loads it and adds no
        /// behaviour.
        /// </summary>
        public PlanesManagerView()
        {
            this.InitializeComponent();
        }
    }
}
