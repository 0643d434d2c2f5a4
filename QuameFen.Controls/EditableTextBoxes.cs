using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace QuameFen.Controls
{
    /// <summary>
    /// Text box for a real number. Bound by its Value, it shows the value and, leaving the box,
    /// writes the number typed to it.
    /// </summary>
    public class EditableDoubleTextBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double), typeof(EditableDoubleTextBox),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (box, e) => ((EditableDoubleTextBox)box).ShowValue()));

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        void ShowValue() => Text = Value.ToString(CultureInfo.CurrentCulture);

        /// <summary>
        /// Like a bound Text, a bound Value takes the typed number when the box loses the focus.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (BindingOperations.IsDataBound(this, ValueProperty) && double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
            {
                SetCurrentValue(ValueProperty, value);
            }
            base.OnLostKeyboardFocus(e);
        }
    }

    /// <summary>
    /// Text box for a whole number.
    /// </summary>
    public class EditableIntTextBox : TextBox
    {
    }

    /// <summary>
    /// Text box for a text value.
    /// </summary>
    public class EditableStringTextBox : TextBox
    {
    }
}
