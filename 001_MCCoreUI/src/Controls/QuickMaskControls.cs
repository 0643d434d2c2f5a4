using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MCCore.UI.Controls
{
    /// <summary>
    /// A user control with a button and a toggle button sharing the image source set through the image source property, with a command property for each button and a bindable checked state
    /// </summary>
    public class QuickMaskDoubleToggleButton : UserControl
    {
        /// <summary>
        /// Bindings, styles and XAML set the dependency property directly and skip this setter, so
        /// logic added here would not always run.
        /// </summary>
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, (object)value); }
        [Localizability(LocalizationCategory.ToolTip)]
        public string ButtonToolTip { get => (string)GetValue(ButtonToolTipProperty); set => SetValue(ButtonToolTipProperty, (object)value); }
        [Localizability(LocalizationCategory.ToolTip)]
        public string ToggleButtonToolTip { get => (string)GetValue(ToggleButtonToolTipProperty); set => SetValue(ToggleButtonToolTipProperty, (object)value); }
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, (object)value); }

        public ICommand ButtonCommand {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        public ICommand ToggleButtonCommand {
            get => (ICommand)GetValue(ToggleButtonCommandProperty);
            set => SetValue(ToggleButtonCommandProperty, value);
        }

        /// <summary>
        /// The static constructor registers every property before any instance exists. The readonly
        /// fields below are only assigned here.
        /// </summary>
        static QuickMaskDoubleToggleButton() {
            // There is no change callback, so the control only shows these values through its
            // template.
            ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(QuickMaskDoubleToggleButton), new UIPropertyMetadata((PropertyChangedCallback)null));
            ButtonToolTipProperty = DependencyProperty.Register("ButtonToolTip", typeof(string), typeof(QuickMaskDoubleToggleButton), new UIPropertyMetadata((PropertyChangedCallback)null));
            ToggleButtonToolTipProperty = DependencyProperty.Register("ToggleButtonToolTip", typeof(string), typeof(QuickMaskDoubleToggleButton), new UIPropertyMetadata((PropertyChangedCallback)null));
            // IsChecked binds two-way by default, so a binding such as IsChecked="{Binding X}"
            // writes toggle changes back to its source without Mode=TwoWay. The default is false.
            IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(QuickMaskDoubleToggleButton), new FrameworkPropertyMetadata((object)false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            ButtonCommandProperty = DependencyProperty.Register("ButtonCommand", typeof(ICommand), typeof(QuickMaskDoubleToggleButton), new PropertyMetadata((PropertyChangedCallback)null));
            ToggleButtonCommandProperty = DependencyProperty.Register("ToggleButtonCommand", typeof(ICommand), typeof(QuickMaskDoubleToggleButton), new PropertyMetadata((PropertyChangedCallback)null));
            // This makes WPF look up the default style and template keyed by this type rather than
            // by UserControl. Without it, the control would not pick up its own template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuickMaskDoubleToggleButton), (PropertyMetadata)new FrameworkPropertyMetadata((object)typeof(QuickMaskDoubleToggleButton)));
        }

        public static readonly DependencyProperty ImageSourceProperty;
        public static readonly DependencyProperty ButtonToolTipProperty;
        public static readonly DependencyProperty ToggleButtonToolTipProperty;
        public static readonly DependencyProperty IsCheckedProperty;
        public static readonly DependencyProperty ButtonCommandProperty;
        public static readonly DependencyProperty ToggleButtonCommandProperty;
    }

    /// <summary>
    /// A user control with two separate image sources properties for the head and tail of an arrow
    /// </summary>
    public class ScalingArrowImageControl : UserControl
    {
        public ImageSource HeadImageSource { get => (ImageSource)GetValue(HeadImageSourceProperty); set => SetValue(HeadImageSourceProperty, (object)value); }
        public ImageSource TailImageSource { get => (ImageSource)GetValue(TailImageSourceProperty); set => SetValue(TailImageSourceProperty, (object)value); }

        static ScalingArrowImageControl() {
            HeadImageSourceProperty = DependencyProperty.Register("HeadImageSource", typeof(ImageSource), typeof(ScalingArrowImageControl), new UIPropertyMetadata((PropertyChangedCallback)null));
            TailImageSourceProperty = DependencyProperty.Register("TailImageSource", typeof(ImageSource), typeof(ScalingArrowImageControl), new UIPropertyMetadata((PropertyChangedCallback)null));
            // This makes WPF look up the default style keyed by this type, which supplies the
            // template that shows the head and tail images.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScalingArrowImageControl), (PropertyMetadata)new FrameworkPropertyMetadata((object)typeof(ScalingArrowImageControl)));
        }

        public static readonly DependencyProperty HeadImageSourceProperty;
        public static readonly DependencyProperty TailImageSourceProperty;
    }
}
