namespace MCCore.UI.LevelsManager
{
	using System.Windows;
	using System.Windows.Controls;

	using ActiproSoftware.Windows.Controls.Grids;

	using MCCore.ViewModels;
	using MCCore.ViewModels.Levels;

	/// <summary>
	/// Interaction logic for LevelsManagerTreeView.xaml
	/// </summary>
	public partial class LevelsManagerTreeView : UserControl
	{
		#region Constructors & Destructors
		public LevelsManagerTreeView()
		{
			this.InitializeComponent();
		}

		#endregion

		#region MyRegion

		/// <summary>
		/// Cancelling the default action stops a double-click or Enter from also toggling expansion
		/// or editing on the item, leaving those gestures to the item templates.
		/// </summary>
		void OnLevelTreeListBoxItemDefaultActionExecuting(object sender, TreeListBoxItemEventArgs e)
		{
			e.Cancel = true;
		}
		#endregion
	}
}
