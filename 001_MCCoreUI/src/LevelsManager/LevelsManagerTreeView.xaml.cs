namespace MCCore.UI.LevelsManager
{
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Threading;

	using ActiproSoftware.Windows.Controls.Grids;

	using MCCore.ViewModels;
	using MCCore.ViewModels.Levels;
	using MCCore.ViewModels.LevelsManager;
	using MCCoreBase.ViewModels.Common;

	/// <summary>
	/// Interaction logic for LevelsManagerTreeView.xaml
	/// </summary>
	public partial class LevelsManagerTreeView : UserControl
	{
		#region Constructors & Destructors
		public LevelsManagerTreeView()
		{
			this.InitializeComponent();
			this.DataContextChanged += this.OnDataContextChanged;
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

		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			(e.OldValue as LevelsManagerViewModel)?.PropertyChanged -= this.OnViewModelPropertyChanged;
			(e.NewValue as LevelsManagerViewModel)?.PropertyChanged += this.OnViewModelPropertyChanged;
		}

		/// <summary>
		/// The level the model asks to bring into view is scrolled to once the tree has rebuilt its
		/// rows (its groups opened); its row is the one over the same level.
		/// </summary>
		void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "LevelBringIntoViewItem")
			{
				this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => this.ScrollIntoView(((LevelsManagerViewModel)sender).LevelBringIntoViewItem)));
			}
		}

		unsafe void ScrollIntoView(TreeItemViewModel level)
		{
			object row = level == null ? null : this.LevelTreeListBox.Items.OfType<TreeItemViewModel>().FirstOrDefault(item => item.RawNativeModel == level.RawNativeModel);
			if (row != null)
			{
				this.LevelTreeListBox.ScrollIntoView(row);
			}
		}
		#endregion
	}
}
