namespace MCCore.UI.LevelsManager
{
	using System.Windows;
	using System.Windows.Controls;

	using ActiproSoftware.Windows;
	using ActiproSoftware.Windows.Controls.Editors;
	using ActiproSoftware.Windows.Controls.Grids;
	using ActiproSoftware.Windows.Media;

	using MCCore.ViewModels;
	using MCCore.ViewModels.LevelsManager;
	using ChangeLevelCommand = MCCoreBase.ViewModels.Levels.ChangeLevelCommand;

	/// <summary>
	/// Interaction logic for LevelsManagerView.xaml
	/// </summary>
	public partial class LevelsManagerView : UserControl
	{
		#region Constructors & Destructors
		/// <summary>
		/// Its layout and bindings are all in the XAML; the host is told when the keyboard focus
		/// enters and leaves the panel.
		/// </summary>
		public LevelsManagerView()
		{
			this.InitializeComponent();
			this.IsKeyboardFocusWithinChanged += (sender, e) =>
			{
				if (this.DataContext is LevelsManagerViewModel viewModel)
				{
					((bool)e.NewValue ? viewModel.GotFocusCommand : viewModel.LostFocusCommand)?.Execute(null);
				}
			};
		}
		#endregion
	}
}
