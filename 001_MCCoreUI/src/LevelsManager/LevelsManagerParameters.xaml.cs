/*
 * User control that exposes an object-typed LevelsManagerDataContext dependency property, which
 * XAML can set or bind separately from the control's own DataContext.
 */
namespace MCCore.UI.LevelsManager
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for LevelsManagerParameters.xaml
	/// </summary>
	public partial class LevelsManagerParameters : UserControl
	{
		#region Constructors & Destructors
		public LevelsManagerParameters()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Dependency properties

		public object LevelsManagerDataContext
		{
			get { return this.GetValue(LevelsManagerDataContextProperty); }
			set { this.SetValue(LevelsManagerDataContextProperty, value); }
		}

		/// <summary>
		/// It is registered without metadata, so its default is null and a change runs no callback.
		/// </summary>
		public static readonly DependencyProperty LevelsManagerDataContextProperty =
				DependencyProperty.Register(nameof(LevelsManagerDataContext), typeof(object), typeof(LevelsManagerParameters));
		#endregion
	}
}
