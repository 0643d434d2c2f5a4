namespace MCCore.UI.LevelsManager
{
	using System.Windows;
	using System.Windows.Controls;

	using ActiproSoftware.Windows;
	using ActiproSoftware.Windows.Controls.Editors;
	using ActiproSoftware.Windows.Controls.Grids;
	using ActiproSoftware.Windows.Media;

	using MCCore.ViewModels;
	using ChangeLevelCommand = MCCoreBase.ViewModels.Levels.ChangeLevelCommand;

	/// <summary>
	/// Interaction logic for LevelsManagerView.xaml
	/// </summary>
	public partial class LevelsManagerView : UserControl
	{
		#region Constructors & Destructors
		/// <summary>
		/// The view holds no code of its own; its layout and bindings are all in the XAML.
		/// </summary>
		public LevelsManagerView()
		{
			this.InitializeComponent();
		}
		#endregion
	}
}
