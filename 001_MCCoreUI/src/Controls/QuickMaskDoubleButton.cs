/*
 * Stores the settings for a two-button control as dependency properties: one shared image, plus a
 * tooltip, a command and an enabled flag for each button. The visuals come from a style keyed by
 * this type. The class holds no logic, and each value reaches the buttons only through that
 * style's bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MCCore.UI.Controls
{
    public class QuickMaskDoubleButton : UserControl
    {

        /// <summary>
        /// Only one image property exists, so both buttons share the same ImageSource; how each
        /// shows it is left to the template.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(QuickMaskDoubleButton), new UIPropertyMetadata(null));
        /// <summary>
        /// Each button has its own tooltip, and both default to null.
        /// </summary>
        public static readonly DependencyProperty FirstButtonToolTipProperty = DependencyProperty.Register("FirstButtonToolTip", typeof(string), typeof(QuickMaskDoubleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty SecondButtonToolTipProperty = DependencyProperty.Register("SecondButtonToolTip", typeof(string), typeof(QuickMaskDoubleButton), new UIPropertyMetadata(null));
        /// <summary>
        /// Both commands default to null, and this class never executes them. A click runs a
        /// command only if the template binds it.
        /// </summary>
        public static readonly DependencyProperty FirstButtonCommandProperty = DependencyProperty.Register("FirstButtonCommand", typeof(System.Windows.Input.ICommand), typeof(QuickMaskDoubleButton), new PropertyMetadata(null));
        public static readonly DependencyProperty SecondButtonCommandProperty = DependencyProperty.Register("SecondButtonCommand", typeof(System.Windows.Input.ICommand), typeof(QuickMaskDoubleButton), new PropertyMetadata(null));
        /// <summary>
        /// Both buttons start enabled. Each can be turned off separately without disabling the
        /// whole control.
        /// </summary>
        public static readonly DependencyProperty FirstButtonIsEnabledProperty = DependencyProperty.Register("FirstButtonIsEnabled", typeof(bool), typeof(QuickMaskDoubleButton), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty SecondButtonIsEnabledProperty = DependencyProperty.Register("SecondButtonIsEnabled", typeof(bool), typeof(QuickMaskDoubleButton), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Runs once for the type, before any instance is built.
        /// </summary>
        static QuickMaskDoubleButton()
        {
            // Overriding the default style key makes WPF resolve a style keyed by
            // QuickMaskDoubleButton. Without that style none of these properties is displayed.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuickMaskDoubleButton), new FrameworkPropertyMetadata(typeof(QuickMaskDoubleButton)));
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        [Localizability(LocalizationCategory.ToolTip)]
        public string FirstButtonToolTip
        {
            get { return (string)GetValue(FirstButtonToolTipProperty); }
            set { SetValue(FirstButtonToolTipProperty, value); }
        }

        [Localizability(LocalizationCategory.ToolTip)]
        public string SecondButtonToolTip
        {
            get { return (string)GetValue(SecondButtonToolTipProperty); }
            set { SetValue(SecondButtonToolTipProperty, value); }
        }

        public System.Windows.Input.ICommand FirstButtonCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(FirstButtonCommandProperty); }
            set { SetValue(FirstButtonCommandProperty, value); }
        }

        public System.Windows.Input.ICommand SecondButtonCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(SecondButtonCommandProperty); }
            set { SetValue(SecondButtonCommandProperty, value); }
        }

        public bool FirstButtonIsEnabled
        {
            get { return (bool)GetValue(FirstButtonIsEnabledProperty); }
            set { SetValue(FirstButtonIsEnabledProperty, value); }
        }

        public bool SecondButtonIsEnabled
        {
            get { return (bool)GetValue(SecondButtonIsEnabledProperty); }
            set { SetValue(SecondButtonIsEnabledProperty, value); }
        }
    }
}
