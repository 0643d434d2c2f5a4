using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace QuameFen.Controls
{
    /// <summary>
    /// Text box for a real number: typing that can't lead to a number is refused; Enter writes the
    /// text to its binding's source and Escape takes the source's value back.
    /// </summary>
    public class EditableDoubleTextBox : TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            string separator = Regex.Escape(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            EditableText.RefuseInput(this, e, @"^[+-]?\d*(" + separator + @"\d*)?([eE][+-]?\d*)?$");
            base.OnPreviewTextInput(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            EditableText.CommitOrRevert(this, e);
            base.OnKeyDown(e);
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
