// Stands in for the third-party WPF control suite (namespace ActiproSoftware.Windows.Controls): the
// in-place editor of a tree row's value. Written from its callers in MCCore.UI.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace ActiproSoftware.Windows.Controls
{
    /// <summary>
    /// Shows its content; while <see cref="IsEditing"/> is true it shows a text box over the content
    /// instead. Enter or leaving the box writes the text back to Content (through its binding) and
    /// ends editing; Escape ends editing and keeps the old content.
    /// </summary>
    public class EditableContentControl : ContentControl
    {
        public static readonly DependencyProperty IsEditingProperty = DependencyProperty.Register(
            nameof(IsEditing), typeof(bool), typeof(EditableContentControl),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsEditingChanged));

        private TextBox editor;

        static EditableContentControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EditableContentControl), new FrameworkPropertyMetadata(typeof(EditableContentControl)));
        }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            set { SetValue(IsEditingProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (editor != null)
            {
                editor.KeyDown -= OnEditorKeyDown;
                editor.LostKeyboardFocus -= OnEditorLostKeyboardFocus;
            }
            editor = GetTemplateChild("PART_Editor") as TextBox;
            if (editor != null)
            {
                editor.KeyDown += OnEditorKeyDown;
                editor.LostKeyboardFocus += OnEditorLostKeyboardFocus;
                if (IsEditing) { BeginEdit(); }
            }
        }

        private static void OnIsEditingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue) { ((EditableContentControl)d).BeginEdit(); }
        }

        private void BeginEdit()
        {
            if (editor == null) { return; }
            editor.Text = Convert.ToString(Content, CultureInfo.CurrentCulture);
            // The box becomes visible through the template's trigger; focus it once it is laid out.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => { editor.Focus(); editor.SelectAll(); }));
        }

        private void EndEdit(bool commit)
        {
            if (!IsEditing) { return; }
            if (commit) { SetCurrentValue(ContentProperty, editor.Text); }
            SetCurrentValue(IsEditingProperty, false);
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Escape)
            {
                EndEdit(e.Key == Key.Enter);
                e.Handled = true;
            }
        }

        private void OnEditorLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) => EndEdit(true);
    }
}
