namespace BridaNix.UI.MyDorriria {
	using System.Windows;
	using System.Windows.Controls;
	using ManagedUI;

	/// <summary>
	/// Interaction logic for SocialMediaView.xaml
	/// </summary>
	public partial class SocialMediaView : UserControl {
		/// <summary>
		/// Creates the buttons named in XAML; their fields stay null until then.
		/// </summary>
		public SocialMediaView () {
			this.InitializeComponent ();
		}
	}
}
