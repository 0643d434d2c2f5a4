/*
 * An attached boolean property that, once set to true on a TreeListBox, makes each selection
 * change in that list close the nearest Popup among the list's Parent chain. Setting it back to
 * false unsubscribes the list, so later selections leave any popup open.
 */
using ActiproSoftware.Windows.Controls.Grids;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MCCore.UI.Behaviors
{
    /// <summary>
    /// Attaching this as a property sets the parent popup to not visible.
    /// </summary>
    public static class ClosePopupOnSelectionBehavior
    {
        /// <summary>
        /// Identifies the ClosePopupOnSelectionBehavior  dependency property.
        /// </summary>
        public static readonly DependencyProperty ClosePopupOnSelectionProperty = DependencyProperty.RegisterAttached(
            "ClosePopupOnSelection",
            typeof(bool),
            typeof(ClosePopupOnSelectionBehavior),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnClosePopupSelectionPropertyChanged))
        );

        public static bool GetClosePopupOnSelection(DependencyObject obj) => (bool)(obj.GetValue(ClosePopupOnSelectionProperty));
        public static void SetClosePopupOnSelection(DependencyObject obj, bool value) => obj.SetValue(ClosePopupOnSelectionProperty, value);

        /// <summary>
        /// Throws on any element other than a TreeListBox. Because the default is false, the
        /// callback first runs when the property is set to true.
        /// </summary>
        private static void OnClosePopupSelectionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            TreeListBox selector = sender as TreeListBox;
            if (selector == null) { throw new ArgumentException("Must be attached to a TreeListBox", "sender"); }

            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            // Subscribing only on a false-to-true change and unsubscribing only on true-to-false
            // keeps at most one handler attached per list.
            if (newValue && !oldValue) {
                selector.SelectionChanged += OnTreeListBoxSelectionChanged;
            } else if (oldValue && !newValue) {
                selector.SelectionChanged -= OnTreeListBoxSelectionChanged;
            }
        }

        private static void OnTreeListBoxSelectionChanged(object sender, SelectionChangedEventArgs e) {
            TreeListBox selector = sender as TreeListBox;
            if (selector == null) { throw new ArgumentException("Must be attached to a TreeListBox", "sender"); }

            // If no enclosing popup is found, the selection change is otherwise ignored.
            Popup popup = GetPopupParent(selector);
            if (popup != null) {
                popup.IsOpen = false;
            }
        }

        /// <summary>
        /// Traverse up the visual tree to find the first popup that may contain this control.
        /// </summary>
        /// <param name="element"></param>
        /// <returns><see cref="Popup"/> or <c>Null</c></returns>
        private static Popup GetPopupParent(FrameworkElement element) {

            // The search starts at the list's Parent, so the list itself is never returned. The
            // walk follows FrameworkElement.Parent and ends at the first parent that is not a
            // FrameworkElement.
            FrameworkElement obj = element.Parent as FrameworkElement;
            while (obj != null) {

                Popup popup = obj as Popup;
                if (popup != null) {
                    return popup;
                }

                obj = obj.Parent as FrameworkElement;
            }
            // Reached when the chain ends without meeting a Popup.
            return null;
        }
    }
}
