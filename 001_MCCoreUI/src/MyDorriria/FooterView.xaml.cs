/*
 * Footer control that loads its XAML and exposes button text, command and command parameter as
 * dependency properties, so a hosting view can set or bind them in its own markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MCCore.UI.MyDorriria
{
    /// <summary>
    /// Interaction logic for FooterView.xaml
    /// </summary>
    public partial class FooterView : UserControl
    {
        #region Constructor

        public FooterView()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// ButtonText registers with an explicit null default; the other two register without
        /// metadata, so their default is null as well.
        /// </summary>
        public static readonly DependencyProperty ButtonTextProperty = DependencyProperty.Register("ButtonText", typeof(string), typeof(FooterView), new PropertyMetadata(null));
        public static readonly DependencyProperty ButtonCommandProperty = DependencyProperty.Register("ButtonCommand", typeof(ICommand), typeof(FooterView));
        public static readonly DependencyProperty ButtonCommandParameterProperty = DependencyProperty.Register("ButtonCommandParameter", typeof(object), typeof(FooterView));

        /// <summary>
        /// These wrappers only forward to GetValue and SetValue; bindings and XAML set the
        /// registered property directly, so logic added to an accessor would not run for them.
        /// </summary>
        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { SetValue(ButtonTextProperty, value); }
        }

        public ICommand ButtonCommand
        {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }

        public object ButtonCommandParameter
        {
            get { return GetValue(ButtonCommandParameterProperty); }
            set { SetValue(ButtonCommandParameterProperty, value); }
        }
    }
}
