/*
 * Turns the values of a multi-binding into a plane row's tooltip: values[0] is the required row
 * text, values[1] an optional description, values[2] an optional parent plane and values[3] an
 * optional collection of changed planes. The parts are assembled as an HTML string, indented with
 * non-breaking spaces, and handed to HtmlToXamlExtension, whose result is returned. Being its own
 * markup extension lets XAML create the converter inline.
 */
using QuameFen.Controls.MarkupExtensions;
using MCCoreBase.ViewModels.Common;
using MCCoreBase.ViewModels.Planes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace MCCore.UI.PlanesManager
{
    public class PlaneTreeItemRowToolTipConverter : MarkupExtension, IMultiValueConverter
    {
        #region Method

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // UnsetValue tells the binding engine the conversion produced nothing, so the target
            // falls back to its fallback or default value.
            if (values == null  ||  !values.Any()) { return DependencyProperty.UnsetValue; }

            if (!(values[0] is string tooltipText)) { return DependencyProperty.UnsetValue; }

            string toolTipDescription = string.Empty;
            int depth = 0;
            PlaneTreeItemViewModel parent = null;
            PlaneTreeItemViewModelCollection globalChangedPlanes = null;
            bool globalToolitpNeeded = false;

            if (values.Length > 1)
            {
                if (values[1] is string { Length: > 0 } s) { toolTipDescription += s; }
            }
            if (values.Length > 2  &&  values[2] is PlaneTreeItemViewModel)
            {
                parent = values[2] as PlaneTreeItemViewModel;
                globalToolitpNeeded = true;
            }
            if (values.Length > 3  &&  values[3] is PlaneTreeItemViewModelCollection)
            {
                globalChangedPlanes = values[3] as PlaneTreeItemViewModelCollection;
                // An empty collection alone does not add the hierarchy section; with a parent
                // present it is still walked but contributes nothing.
                if (globalChangedPlanes != null  &&  globalChangedPlanes.Count > 0) { globalToolitpNeeded = true; }
            }
            if (globalToolitpNeeded)
            {
                toolTipDescription += "<p/>";

                List<string> hierarchyNames = new List<string>();
                // Climbs LinkedParent from the given parent to the root, then reverses so the root
                // prints first. Example: parent B under root A gives [A, B]; A has no indent, B
                // three spaces, the row text heading six, and changed planes start nine deep.
                for (; parent != null; parent = parent.LinkedParent) { hierarchyNames.Add(parent.Name.Value); }
                hierarchyNames.Reverse();

                foreach (string hierarchyName in hierarchyNames)
                {
                    toolTipDescription += "<p>";
                    for (int i = 0;  i < depth;  i++) { toolTipDescription += "&nbsp;&nbsp;&nbsp;"; }
                    toolTipDescription += hierarchyName + "</p>";
                    depth++;
                }

                toolTipDescription += "<h1>";
                for (int i = 0;  i < depth;  i++) { toolTipDescription += "&nbsp;&nbsp;&nbsp;"; }
                toolTipDescription += tooltipText + "</h1>";
                depth++;

                if (globalChangedPlanes != null)
                {
                    // An explicit stack gives a pre-order depth-first walk without recursion.
                    // Example: planes [P, Q] with P having children [P1, P2] print P, P1, P2, Q,
                    // the children one level deeper.
                    Stack<(PlaneTreeItemViewModel plane, int depth)> planeStack = new Stack<(PlaneTreeItemViewModel, int)>();
                    // Pushed reversed, like the children below, so top-level planes print in
                    // collection order.
                    foreach (PlaneTreeItemViewModel plane in globalChangedPlanes.AsEnumerable().Reverse()) { planeStack.Push((plane, depth)); }

                    while (planeStack.Count > 0)
                    {
                        (PlaneTreeItemViewModel currentPlane, int currentDepth) = planeStack.Pop();

                        toolTipDescription += "<p>";
                        for (int i = 0;  i < currentDepth;  i++) { toolTipDescription += "&nbsp;&nbsp;&nbsp;"; }
                        toolTipDescription += currentPlane.Name.Value + "</p>";

                        if (currentPlane.LinkedChildren != null)
                        {
                            foreach (PlaneTreeItemViewModel child in currentPlane.LinkedChildren.AsEnumerable().Reverse()) { planeStack.Push((child, currentDepth + 1)); }
                        }
                    }
                }
            }
            return new HtmlToXamlExtension(toolTipDescription).ProvideValue(null);
        }

        /// <summary>
        /// One-way only: converting back always throws.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) { throw new NotSupportedException("ConvertBack is not supported in this Converter."); }

        public override object ProvideValue(IServiceProvider serviceProvider) { return this; }

        #endregion
    }
}
