using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace QuameFen.Controls
{
    /// <summary>
    /// Text box for a real number: typing that can't lead to a number is refused; Enter writes the
    /// text to its binding's source and Escape takes the source's value back. Bound by its Value, it
    /// shows the value and Enter (or leaving the box) writes the number typed to it.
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

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            string separator = Regex.Escape(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            EditableText.RefuseInput(this, e, @"^[+-]?\d*(" + separator + @"\d*)?([eE][+-]?\d*)?$");
            base.OnPreviewTextInput(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!BindingOperations.IsDataBound(this, ValueProperty))
            {
                EditableText.CommitOrRevert(this, e);
            }
            else if (e.Key == Key.Enter || e.Key == Key.Escape)
            {
                if (e.Key == Key.Enter)
                {
                    CommitValue();
                }
                ShowValue();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Like a bound Text, a bound Value takes the typed number when the box loses the focus.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (BindingOperations.IsDataBound(this, ValueProperty))
            {
                CommitValue();
            }
            base.OnLostKeyboardFocus(e);
        }

        void CommitValue()
        {
            if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
            {
                SetCurrentValue(ValueProperty, value);
            }
        }
    }

    /// <summary>
    /// Text box for a whole number: typing that can't lead to one is refused; Enter writes the text
    /// to its binding's source and Escape takes the source's value back.
    /// </summary>
    public class EditableIntTextBox : TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            EditableText.RefuseInput(this, e, @"^[+-]?\d*$");
            base.OnPreviewTextInput(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            EditableText.CommitOrRevert(this, e);
            base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// Text box for a text value: Enter writes the text to its binding's source and Escape takes the
    /// source's value back.
    /// </summary>
    public class EditableStringTextBox : TextBox
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            EditableText.CommitOrRevert(this, e);
            base.OnKeyDown(e);
        }
    }

    internal static class EditableText
    {
        /// <summary>Refuses typed text when the box's text would no longer match the pattern.</summary>
        internal static void RefuseInput(TextBox box, TextCompositionEventArgs e, string pattern)
        {
            string text = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.Text);
            if (!Regex.IsMatch(text, pattern)) { e.Handled = true; }
        }

        internal static void CommitOrRevert(TextBox box, KeyEventArgs e)
        {
            BindingExpression binding = box.GetBindingExpression(TextBox.TextProperty);
            if (binding == null) { return; }
            if (e.Key == Key.Enter)
            {
                binding.UpdateSource();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                binding.UpdateTarget();
                e.Handled = true;
            }
        }
    }
}
