// Stands in for the third-party WPF control suite (namespace ActiproSoftware.Windows.Media): the
// visual-tree searches that MCCore.UI's behaviors and pages call.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace ActiproSoftware.Windows.Media
{
    public static class VisualTreeHelperExtended
    {
        /// <summary>
        /// The nearest element of type T at or above the given one, going up the visual tree (the
        /// logical tree where an element has no visual parent, such as a Run in a text block).
        /// </summary>
        public static T GetAncestor<T>(DependencyObject obj) where T : DependencyObject
        {
            for (DependencyObject current = obj; current != null; current = GetParent(current))
            {
                if (current is T match) { return match; }
            }
            return null;
        }

        /// <summary>
        /// A descendant of type T that the predicate accepts, searched breadth-first so that the
        /// nearest come first; index picks among the matches (0 is the first).
        /// </summary>
        public static T GetDescendant<T>(DependencyObject obj, Func<T, bool> predicate, int index) where T : DependencyObject
        {
            var queue = new Queue<DependencyObject>();
            queue.Enqueue(obj);
            while (queue.Count > 0)
            {
                DependencyObject current = queue.Dequeue();
                int count = current is Visual || current is Visual3D ? VisualTreeHelper.GetChildrenCount(current) : 0;
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(current, i);
                    if (child is T match && (predicate == null || predicate(match)) && index-- == 0) { return match; }
                    queue.Enqueue(child);
                }
            }
            return null;
        }

        private static DependencyObject GetParent(DependencyObject obj)
        {
            return (obj is Visual || obj is Visual3D ? VisualTreeHelper.GetParent(obj) : null) ?? LogicalTreeHelper.GetParent(obj);
        }
    }
}
