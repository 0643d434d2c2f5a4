/*
 * Code-behind for the toolpath defaults view; constructing it only loads the content defined in
 * its XAML.
 */
using System.Windows.Controls;

namespace MCCore.UI.ToolpathDefaults
{
    /// <summary>
    /// Interaction logic for ToolpathDefaultsManagerView.xaml
    /// </summary>
    public partial class ToolpathDefaultsManagerView : UserControl
    {
        public ToolpathDefaultsManagerView()
        {
            InitializeComponent();
        }
    }
}
