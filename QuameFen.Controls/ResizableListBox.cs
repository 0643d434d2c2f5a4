/*
 * Lets the user change the list's Height by dragging a strip along its bottom edge. A press on the
 * strip captures the mouse and records the starting height and point. Each move while the mouse is
 * captured sets the height from the vertical drag distance, and losing capture ends the drag.
 * Outside a drag, moving the mouse switches the cursor to a vertical-resize arrow over the strip
 * and back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuameFen.Controls
{
    /// <summary>
    /// List box whose height the user drags from its bottom edge (not below MinHeight).
    /// </summary>
    public class ResizableListBox : ListBox
    {
        private const double GripSize = 4;

        private bool resizing;
        private bool overGrip;
        private double startHeight;
        private Point startPoint;

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            Point point = e.GetPosition(this);
            // The drag starts only if capture succeeds; marking the press handled keeps the list
            // from selecting an item under it.
            if (IsOnGrip(point) && CaptureMouse())
            {
                resizing = true;
                startPoint = point;
                startHeight = ActualHeight;
                e.Handled = true;
                return;
            }
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            Point point = e.GetPosition(this);
            if (resizing)
            {
                // With a start height of 200 at Y 198, a pointer at Y 250 gives a height of 252;
                // pulled up to Y 100 with a MinHeight of 150, the sum is 102, so the height stays
                // at 150.
                Height = Math.Max(MinHeight, startHeight + point.Y - startPoint.Y);
                e.Handled = true;
                return;
            }
            if (IsOnGrip(point) != overGrip)
            {
                overGrip = !overGrip;
                if (overGrip) { Cursor = Cursors.SizeNS; } else { ClearValue(CursorProperty); }
            }
            base.OnPreviewMouseMove(e);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (resizing)
            {
                // Releasing capture raises OnLostMouseCapture, which clears resizing; a capture
                // taken away by other means also ends the drag there.
                ReleaseMouseCapture();
                e.Handled = true;
                return;
            }
            base.OnPreviewMouseLeftButtonUp(e);
        }

        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            resizing = false;
            base.OnLostMouseCapture(e);
        }

        private bool IsOnGrip(Point point)
        {
            return point.X >= 0 && point.X <= ActualWidth && point.Y >= ActualHeight - GripSize && point.Y <= ActualHeight;
        }
    }
}
