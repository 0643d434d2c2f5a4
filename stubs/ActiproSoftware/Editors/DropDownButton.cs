// Stands in for the third-party WPF control suite (namespace ActiproSoftware.Windows.Controls.Editors.Primitives):
// the drop-down part of MCCore.UI's PopupButton.
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ActiproSoftware.Windows.Controls.Editors.Primitives
{
    /// <summary>
    /// A toggle button showing a drop-down arrow unless given other content; its checked state is
    /// whether the drop-down is open.
    /// </summary>
    public class DropDownButton : ToggleButton
    {
        public DropDownButton()
        {
            Content = new Path
            {
                Data = Geometry.Parse("M0,0 L7,0 L3.5,4 Z"),
                Fill = SystemColors.ControlTextBrush,
                Margin = new Thickness(2, 0, 2, 0),
                VerticalAlignment = VerticalAlignment.Center,
            };
        }
    }
}
