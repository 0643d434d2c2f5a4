using System;
using System.Windows;
using System.Linq;
using System.Windows.Data;

using System.Globalization;
using System.Windows.Markup;

namespace MCCore.UI.Converters
{
    // this class is used to customize the height and width of tree item icons
    // it takes in two ints, the height and width with which those icons will be so this class
    // can be used to get icons of any height and width
    [ContentProperty("Items")]
    public class TreeItemIconSizeConverter : IMultiValueConverter
    {
        public ResourceDictionary Items { get; set; } = new ResourceDictionary();

        /// <summary>
        /// Expects values[0] as height and values[1] as width. Returns UnsetValue when fewer than
        /// two values arrive, either value is null, or no entry matches, so the binding falls back
        /// to its own defaults.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            

            if (values == null || !values.Any() || values.Length < 2)
            {
                return DependencyProperty.UnsetValue;
            }

            var height = values[0]?.ToString(); // e.g. height 25 ,20
            var width = values[1]?.ToString(); // e.g. width 25 ,20


            if (height == null || width == null || Items == null)
            {
                return DependencyProperty.UnsetValue;
            }

            // The key has no separator, so each key in Items must be written in exactly this
            // joined form. For example, 25 and 20 give "2520".
            var key = height + width;

            if (Items.Contains(key))
            {
                return Items[key];
            }

            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// One-way only: the lookup cannot be reversed into a height and width.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException("ConvertBack is not supported in this Converter.");
        }
    }
}
