/*
 * Gives a templated control four bindable values for its style to display: an image, a tooltip, a
 * command and a text. The class has no behaviour of its own, so the style's template decides what
 * each value does.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MCCore.UI.Controls
{
    public class GeneralSelectionButton : UserControl
    {

        /// <summary>
        /// All four properties default to null, so the template receives nothing until a caller
        /// sets or binds a value.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(GeneralSelectionButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ButtonToolTipProperty = DependencyProperty.Register("ButtonToolTip", typeof(string), typeof(GeneralSelectionButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ButtonCommandProperty = DependencyProperty.Register("ButtonCommand", typeof(System.Windows.Input.ICommand), typeof(GeneralSelectionButton), new PropertyMetadata(null));
        public static readonly DependencyProperty ButtonTextProperty = DependencyProperty.Register("ButtonText", typeof(string), typeof(GeneralSelectionButton), new PropertyMetadata(null));

        /// <summary>
        /// Runs once per type, before the first instance is created.
        /// </summary>
        static GeneralSelectionButton()
        {
            // Pointing the default style key at this type makes WPF look for a style keyed by
            // GeneralSelectionButton, usually in the theme resources. Without that style the
            // control shows nothing of its own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GeneralSelectionButton), new FrameworkPropertyMetadata(typeof(GeneralSelectionButton)));
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// The Localizability attribute marks the tooltip text as a tooltip for WPF localization
        /// tools. It does not change how the value is stored.
        /// </summary>
        [Localizability(LocalizationCategory.ToolTip)]
        public string ButtonToolTip
        {
            get { return (string)GetValue(ButtonToolTipProperty); }
            set { SetValue(ButtonToolTipProperty, value); }
        }

        public System.Windows.Input.ICommand ButtonCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }

        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { SetValue(ButtonTextProperty, value); }
        }
    }
}
