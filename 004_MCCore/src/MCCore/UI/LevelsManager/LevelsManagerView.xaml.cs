/*
 * Code-behind for the levels manager view. Its constructor only loads the XAML markup through
 * InitializeComponent, which Module1.CreateView checks.
 */
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ManagedUI.Controllers;

namespace MCCore.UI.LevelsManager
{
    /// <summary>
    /// Interaction logic for LevelsManagerView.xaml
    /// </summary>
    public partial class LevelsManagerView : UserControl
    {
        public LevelsManagerView()
        {
            InitializeComponent();
        }
    }
}
