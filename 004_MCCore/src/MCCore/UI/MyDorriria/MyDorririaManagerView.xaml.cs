/*
 * Code-behind for the My Dorriria manager view. Its constructor loads the XAML through
 * InitializeComponent, and the class also holds selection handlers for the planes and levels tabs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for MyDorririaManagerView.xaml
    /// </summary>
    public partial class MyDorririaManagerView : UserControl
    {
        /// <summary>
        /// <see cref="MyDorririaManagerView"/>
        /// </summary>
        public MyDorririaManagerView()
        {
            InitializeComponent();
        }

        private void PlanesTab_Selected(object sender, RoutedEventArgs e)
        {
        }

        private void LevelsTab_Selected(object sender, RoutedEventArgs e)
        {
        }
    }
}
