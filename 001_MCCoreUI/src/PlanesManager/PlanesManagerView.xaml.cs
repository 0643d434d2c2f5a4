using ActiproSoftware.Windows.Controls;
using MCCore.ViewModels;
using MCCore.ViewModels.Data;
using MCCore.ViewModels.PlanesManager;
using System.Windows;
using System.Windows.Controls.Primitives;
using UserControl = System.Windows.Controls.UserControl;

namespace MCCore.UI.PlanesManager
{
    public partial class PlanesManagerView : UserControl
    {
        /// <summary>
        /// Layout comes entirely from the XAML; the constructor loads it and tells the host when
        /// the keyboard focus enters and leaves the panel.
        /// </summary>
        public PlanesManagerView()
        {
            this.InitializeComponent();
            this.IsKeyboardFocusWithinChanged += (sender, e) =>
            {
                if (this.DataContext is PlanesManagerViewModel viewModel)
                {
                    ((bool)e.NewValue ? viewModel.GotFocusCommand : viewModel.LostFocusCommand)?.Execute(null);
                }
            };
        }
    }
}
