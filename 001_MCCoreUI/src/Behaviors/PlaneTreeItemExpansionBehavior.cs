/*
 * Adds an attached boolean property that, when set on a TreeListBox, lets keyboard keys expand or
 * collapse the selected plane tree item by flipping its view-model IsExpanded flag. Turning the
 * property on subscribes a PreviewKeyDown handler, and turning it off removes that handler.
 * Attaching it to any other element throws. Keys are left alone while a TextBox has keyboard
 * focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.Grids;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Planes;

namespace MCCore.UI.Behaviors
{
    public static class PlaneTreeItemExpansionBehavior
    {
        /// <summary>
        /// Defaults to false, so the change callback first runs when markup sets it to true.
        /// </summary>
        public static readonly DependencyProperty ToggleExpansionOnKeyDownProperty =
            DependencyProperty.RegisterAttached("ToggleExpansionOnKeyDown",
                                                typeof (bool),
                                                typeof (PlaneTreeItemExpansionBehavior),
                                                new FrameworkPropertyMetadata(false,
                                                                              OnToggleExpansionOnKeyDownPropertyChanged));

        public static bool GetToggleExpansionOnKeyDown(DependencyObject obj)
        {
            return (bool) obj.GetValue(ToggleExpansionOnKeyDownProperty);
        }

        public static void SetToggleExpansionOnKeyDown(DependencyObject obj,
                                                       bool value)
        {
            obj.SetValue(ToggleExpansionOnKeyDownProperty, value);
        }

        private static void OnToggleExpansionOnKeyDownPropertyChanged(DependencyObject sender,
                                                                      DependencyPropertyChangedEventArgs e)
        {
            var treeListBox = sender as TreeListBox;
            if (treeListBox == null)
            {
                throw new ArgumentException("Must be attached to a TreeListBox", "sender");
            }

            var oldValue = (bool) e.OldValue;
            var newValue = (bool) e.NewValue;

            // The handler is added or removed only on a real change of value, so setting the same
            // value again never subscribes it twice.
            if (newValue && !oldValue)
            {
                treeListBox.PreviewKeyDown += TreeListBoxOnPreviewKeyDown;
            }
            else if (oldValue && !newValue)
            {
                treeListBox.PreviewKeyDown -= TreeListBoxOnPreviewKeyDown;
            }
        }

        private static void TreeListBoxOnPreviewKeyDown(object sender,
                                                        KeyEventArgs e)
        {
            var treeListBox = sender as TreeListBox;
            if (treeListBox == null)
            {
                return;
            }

            // With no selection, or a selection of another type, the key goes on to the control's
            // own handling.
            var selectedItem = treeListBox.SelectedItem as PlaneTreeItemViewModel;
            if (selectedItem == null)
            {
                return;
            }

            // Return always toggles. Left, Subtract or Divide act only on an expanded item, and
            // Right, Add or Multiply only on a collapsed one. For example, Right on an expanded
            // item falls through to the control.
            if (e.Key == Key.Return ||
                (((e.Key == Key.Left) ||
                  (e.Key == Key.Subtract) ||
                  (e.Key == Key.Divide)) &&
                 selectedItem.IsExpanded) ||
                (((e.Key == Key.Right) ||
                  (e.Key == Key.Add) ||
                  (e.Key == Key.Multiply)) &&
                 !selectedItem.IsExpanded)
                )
            {
                // While a TextBox holds focus, these keys are left to reach the text.
                if (!(Keyboard.FocusedElement is TextBox))
                {
                    selectedItem.IsExpanded = !selectedItem.IsExpanded;

                    // Marking the key handled stops the TreeListBox from also acting on it.
                    e.Handled = true;
                }
            } 
        }
    }
}
