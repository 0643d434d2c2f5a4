/*
 * Code-behind for a user control whose content is defined in XAML. It only loads that markup when
 * an instance is constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.GraphicsOverlay
{
    /// <summary>
    /// Interaction logic for SelectPlaneAssignmentTreeView.xaml
    /// </summary>
    public partial class SelectPlaneAssignmentTreeView : UserControl
    {
        public SelectPlaneAssignmentTreeView()
        {
            // Builds the element tree from the XAML. Named elements exist only after this call.
            InitializeComponent();
        }
    }
}
