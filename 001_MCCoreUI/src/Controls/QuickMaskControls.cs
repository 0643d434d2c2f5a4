/*
 * Two UserControl subclasses that hold no logic and only declare dependency properties for a
 * template to bind. One exposes an image, two tooltips, a checked flag and two commands for a
 * button paired with a toggle button. The other exposes separate head and tail images for an
 * arrow. Each class registers its properties in a static constructor and overrides
 * DefaultStyleKey, so its visuals come from a style keyed by its own type.
 */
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
        /// These CLR wrappers only forward to GetValue and SetValue. XAML bindings and styles set
        /// the dependency property directly, bypassing the wrapper, so code added to a setter would
        /// not run for bound values.
        /// </summary>
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        [Localizability(LocalizationCategory.ToolTip)]
        public string ButtonToolTip { get => (string)GetValue(ButtonToolTipProperty); set => SetValue(ButtonToolTipProperty, value); }
        [Localizability(LocalizationCategory.ToolTip)]
        public string ToggleButtonToolTip { get => (string)GetValue(ToggleButtonToolTipProperty); set => SetValue(ToggleButtonToolTipProperty, value); }
        /// <summary>
        /// Registered to bind two-way by default, so a XAML binding without an explicit Mode writes
        /// the toggled state back to its source.
        /// </summary>
        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }

        /// <summary>
        /// Defaults to null. The control itself never invokes it; the template decides which inner
        /// button uses it.
        /// </summary>
        public ICommand ButtonCommand {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        public ICommand ToggleButtonCommand {
            get => (ICommand)GetValue(ToggleButtonCommandProperty);
            set => SetValue(ToggleButtonCommandProperty, value);
        }

        /// <summary>
        /// The readonly DependencyProperty fields below have no initializers. The static
        /// constructor assigns them, and it runs before the first instance or static member access,
        /// so the properties are registered before any wrapper uses them.
        /// </summary>
        static QuickMaskDoubleToggleButton() {
            ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(QuickMaskDoubleToggleButton), new UIPropertyMetadata(null));
            ButtonToolTipProperty = DependencyProperty.Register("ButtonToolTip", typeof(string), typeof(QuickMaskDoubleToggleButton), new UIPropertyMetadata(null));
            ToggleButtonToolTipProperty = DependencyProperty.Register("ToggleButtonToolTip", typeof(string), typeof(QuickMaskDoubleToggleButton), new UIPropertyMetadata(null));
            // The default value is false, which matches the non-nullable bool that the wrapper
            // casts to.
            IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(QuickMaskDoubleToggleButton), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
            ButtonCommandProperty = DependencyProperty.Register("ButtonCommand", typeof(ICommand), typeof(QuickMaskDoubleToggleButton), new PropertyMetadata(null));
            ToggleButtonCommandProperty = DependencyProperty.Register("ToggleButtonCommand", typeof(ICommand), typeof(QuickMaskDoubleToggleButton), new PropertyMetadata(null));
            // Makes WPF look up the default style by this type instead of by UserControl, so a
            // theme style targeting QuickMaskDoubleToggleButton supplies its template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuickMaskDoubleToggleButton), new FrameworkPropertyMetadata(typeof(QuickMaskDoubleToggleButton)));
        }

        /// <summary>
        /// Assigned only in the static constructor above.
        /// </summary>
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
        /// <summary>
        /// Both images default to null, so the template shows no head or tail image until one is
        /// set.
        /// </summary>
        public ImageSource HeadImageSource { get => (ImageSource)GetValue(HeadImageSourceProperty); set => SetValue(HeadImageSourceProperty, value); }
        public ImageSource TailImageSource { get => (ImageSource)GetValue(TailImageSourceProperty); set => SetValue(TailImageSourceProperty, value); }

        /// <summary>
        /// Same pattern as the control above: the fields are assigned here before any use, and the
        /// style key is redirected to this type.
        /// </summary>
        static ScalingArrowImageControl() {
            HeadImageSourceProperty = DependencyProperty.Register("HeadImageSource", typeof(ImageSource), typeof(ScalingArrowImageControl), new UIPropertyMetadata(null));
            TailImageSourceProperty = DependencyProperty.Register("TailImageSource", typeof(ImageSource), typeof(ScalingArrowImageControl), new UIPropertyMetadata(null));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScalingArrowImageControl), new FrameworkPropertyMetadata(typeof(ScalingArrowImageControl)));
        }

        /// <summary>
        /// Assigned only in the static constructor above.
        /// </summary>
        public static readonly DependencyProperty HeadImageSourceProperty;
        public static readonly DependencyProperty TailImageSourceProperty;
    }
}
