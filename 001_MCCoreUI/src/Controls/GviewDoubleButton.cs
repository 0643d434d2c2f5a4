/*
 * Holds the settings for a pair of buttons as dependency properties, for the control's default
 * style to bind: layout orientation, content, tooltips, commands, enabled state and repeat timing
 * for each button. There is no logic beyond storing the values. Every property is registered on
 * this type alone, so bindings and styles reach the two buttons only through these names. Defaults
 * are a horizontal layout, both buttons enabled, 500 for the delay and 100 for the interval.
 */
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.Controls
{
    public class GviewDoubleButton : UserControl
    {

        /// <summary>
        /// Horizontal is the default, so the two buttons sit side by side unless a caller picks
        /// Vertical.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(GviewDoubleButton), new UIPropertyMetadata(Orientation.Horizontal));
        /// <summary>
        /// Content is typed as object, so either button can show a string, an image or any other
        /// element the template's presenter can render. Both default to null.
        /// </summary>
        public static readonly DependencyProperty FirstButtonContentProperty = DependencyProperty.Register("FirstButtonContent", typeof(object), typeof(GviewDoubleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty SecondButtonContentProperty = DependencyProperty.Register("SecondButtonContent", typeof(object), typeof(GviewDoubleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty FirstButtonToolTipProperty = DependencyProperty.Register("FirstButtonToolTip", typeof(string), typeof(GviewDoubleButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty SecondButtonToolTipProperty = DependencyProperty.Register("SecondButtonToolTip", typeof(string), typeof(GviewDoubleButton), new UIPropertyMetadata(null));
        /// <summary>
        /// Both commands default to null, and this class never executes them. Running them on a
        /// click is left to the template's bindings.
        /// </summary>
        public static readonly DependencyProperty FirstButtonCommandProperty = DependencyProperty.Register("FirstButtonCommand", typeof(System.Windows.Input.ICommand), typeof(GviewDoubleButton), new PropertyMetadata(null));
        public static readonly DependencyProperty SecondButtonCommandProperty = DependencyProperty.Register("SecondButtonCommand", typeof(System.Windows.Input.ICommand), typeof(GviewDoubleButton), new PropertyMetadata(null));
        /// <summary>
        /// Both buttons start enabled. Each can be turned off on its own without disabling the
        /// whole control through IsEnabled.
        /// </summary>
        public static readonly DependencyProperty FirstButtonIsEnabledProperty = DependencyProperty.Register("FirstButtonIsEnabled", typeof(bool), typeof(GviewDoubleButton), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty SecondButtonIsEnabledProperty = DependencyProperty.Register("SecondButtonIsEnabled", typeof(bool), typeof(GviewDoubleButton), new FrameworkPropertyMetadata(true));
        /// <summary>
        /// No validation or coerce callback is registered, so any int, including zero or a negative
        /// number, is stored as given. Whatever template element binds to the delay and the
        /// interval decides what they mean.
        /// </summary>
        public static readonly DependencyProperty RepeatDelayProperty = DependencyProperty.Register("RepeatDelay", typeof(int), typeof(GviewDoubleButton), new FrameworkPropertyMetadata(500));
        public static readonly DependencyProperty RepeatIntervalProperty = DependencyProperty.Register("RepeatInterval", typeof(int), typeof(GviewDoubleButton), new FrameworkPropertyMetadata(100));

        /// <summary>
        /// Runs once for the type, before any instance exists.
        /// </summary>
        static GviewDoubleButton()
        {
            // Overriding the default style key makes WPF resolve the control's look from a style
            // keyed by GviewDoubleButton. Without such a style, none of these properties has
            // anything to bind to.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GviewDoubleButton), new FrameworkPropertyMetadata(typeof(GviewDoubleButton)));
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public object FirstButtonContent
        {
            get { return GetValue(FirstButtonContentProperty); }
            set { SetValue(FirstButtonContentProperty, value); }
        }

        public object SecondButtonContent
        {
            get { return GetValue(SecondButtonContentProperty); }
            set { SetValue(SecondButtonContentProperty, value); }
        }

        /// <summary>
        /// Tags both tooltip strings as tooltips for WPF localization tools. Storage and binding
        /// stay the same.
        /// </summary>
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

        public int RepeatDelay
        {
            get { return (int)GetValue(RepeatDelayProperty); }
            set { SetValue(RepeatDelayProperty, value); }
        }

        public int RepeatInterval
        {
            get { return (int)GetValue(RepeatIntervalProperty); }
            set { SetValue(RepeatIntervalProperty, value); }
        }
    }
}
