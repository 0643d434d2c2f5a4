/*
 * Value converter, usable inline as a markup extension, that gives Visible when a directory exists
 * and directly holds at least one file; a bool parameter inverts the result.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace MCCore.UI.SplashScreenOverlay
{
    public class PopulatedDirectoryToVisibilityConverter : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object invertParameter, CultureInfo culture)
        {
            // A non-string value, or a parameter that is neither null nor bool, gives UnsetValue.
            if (!(value is string directoryPath) ||
                invertParameter is not null and not bool) { return DependencyProperty.UnsetValue; }

            var isLogicallyNegated = false;
            if (invertParameter is bool isInvert)
            {
                isLogicallyNegated = isInvert;
            }
            // Subdirectories are not counted. For example, an empty directory with parameter true
            // gives false XOR true, so Visible.
            return (Directory.Exists(directoryPath) && Directory.GetFiles(directoryPath).Length > 0) ^ isLogicallyNegated ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("ConvertBack is not supported in this Converter.");
        }

        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
