/*
 * Exposes an image, a tooltip and a command as dependency properties for a single button drawn by
 * the control's default style. Storing and binding these values is all the class does.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MCCore.UI.Controls
{
    public class QuickMaskButton : UserControl
    {

        /// <summary>
        /// All three properties default to null, so the button shows no image or tooltip and runs
        /// no command until they are bound.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(QuickMaskButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ButtonToolTipProperty = DependencyProperty.Register("ButtonToolTip", typeof(string), typeof(QuickMaskButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ButtonCommandProperty = DependencyProperty.Register("ButtonCommand", typeof(System.Windows.Input.ICommand), typeof(QuickMaskButton), new PropertyMetadata(null));

        /// <summary>
        /// Runs once per type, before the first instance.
        /// </summary>
        static QuickMaskButton()
        {
            // WPF will look for a style keyed by QuickMaskButton to supply the visuals that bind
            // to these properties.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuickMaskButton), new FrameworkPropertyMetadata(typeof(QuickMaskButton)));
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Tags the tooltip as localizable tooltip text for WPF localization tools.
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
    }
}
