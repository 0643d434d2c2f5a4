/*
 * Makes the named password box from the XAML reachable from outside through a dependency property.
 * The constructor assigns the property after InitializeComponent has created that element.
 */
namespace BridaNix.UI.MyDorriria {
	using System.Windows;
	using System.Windows.Controls;
	using ManagedUI;

	/// <summary>
	/// Interaction logic for UserLogInView.xaml
	/// </summary>
	public partial class UserLogInView : UserControl {
		public static readonly DependencyProperty LoginPasswordBoxProperty = DependencyProperty.Register (
			"LoginPasswordBox", typeof (PasswordBox), typeof (UserLogInView), new PropertyMetadata (null));

		public PasswordBox LoginPasswordBox {
			get { return (PasswordBox)this.GetValue (LoginPasswordBoxProperty); }
			set { this.SetValue (LoginPasswordBoxProperty, value); }
		}

		public UserLogInView () {
			this.InitializeComponent ();
			this.LoginPasswordBox = this.ThePasswordBox;
		}
	}
}
