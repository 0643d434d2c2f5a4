/*
 * Tracks which EditableContentControl was last pressed inside a host element. Setting a boolean
 * attached property on the host hooks its PreviewMouseLeftButtonDown event. Each left press found
 * inside an EditableContentControl stores that control in a second attached property on the host,
 * where other code reads it through GetLastClickedEditableContentControl.
 */
using ActiproSoftware.Windows.Controls;
using ActiproSoftware.Windows.Media;
using System.Windows;
using System.Windows.Input;

namespace MCCore.UI.Behaviors
{
    /// <summary>
    /// Attaching this as a property to an element keeps track of the 
    /// last EditableContentControl clicked within that element.
    /// </summary>
    public static class EditableContentControlCacheBehavior
    {
        /// <summary>
        /// Identifies the CacheClickedEditableContentControl dependency property.
        /// </summary>
        public static readonly DependencyProperty CacheClickedEditableContentControlProperty = DependencyProperty.RegisterAttached(
            "CacheClickedEditableContentControl",
            typeof(bool),
            typeof(EditableContentControlCacheBehavior),
            new PropertyMetadata(new PropertyChangedCallback(OnCacheClickedEditableContentControlChanged))
        );

        /// <summary>
        /// Identifies the LastClickedEditableContentControlProperty property which keeps track of the last clicked EditableContentControl
        /// </summary>
        public static readonly DependencyProperty LastClickedEditableContentControlProperty = DependencyProperty.RegisterAttached(
            "LastClickedEditableContentControl",
            typeof(EditableContentControl),
            typeof(EditableContentControlCacheBehavior)
        );

        public static bool GetCacheClickedEditableContentControl(DependencyObject obj) => (bool)(obj.GetValue(CacheClickedEditableContentControlProperty));
        public static void SetCacheClickedEditableContentControl(DependencyObject obj, bool value) => obj.SetValue(CacheClickedEditableContentControlProperty, value);
        public static EditableContentControl GetLastClickedEditableContentControl(DependencyObject obj) => (EditableContentControl)obj.GetValue(LastClickedEditableContentControlProperty);
        public static void SetLastClickedEditableContentControl(DependencyObject obj, EditableContentControl value) => obj.SetValue(LastClickedEditableContentControlProperty, value);

        private static void OnCacheClickedEditableContentControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // True adds the handler and false removes it. Because the preview event tunnels from
            // the root, the host sees each press before the clicked descendant handles it.
            if((bool)e.NewValue) {
                (d as UIElement).PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
            } else {
                (d as UIElement).PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
            }
        }

        private static void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // OriginalSource is the innermost element that was hit. A source that is not a
            // DependencyObject cannot be searched upward, so it is skipped.
            if(!(e.OriginalSource is DependencyObject element)) {
                return;
            }
            EditableContentControl ancestor = VisualTreeHelperExtended.GetAncestor<EditableContentControl>(element);
            // A press outside any EditableContentControl leaves the stored value unchanged. The
            // cached control is therefore the last one clicked, not necessarily the one under the
            // latest press.
            if(ancestor != null) {
                // The sender is the host the handler was attached to, so the value is stored on
                // the host rather than on the clicked element. The event is not marked handled, so
                // the press continues to the control as usual.
                SetLastClickedEditableContentControl(sender as DependencyObject, ancestor);
            }
        }
    }
}
