namespace MCCore.UI.LevelsManager
{
	using System.Text.RegularExpressions;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;

	/// <summary>
	/// Interaction logic for LevelsManagerTreeDataTemplates.xaml
	/// </summary>
	public partial class LevelsManagerTreeDataTemplates : ResourceDictionary
	{
		/// <summary>
		/// Rejects any typed text that holds a non-digit, so "12a" is blocked while "12" passes.
		/// Pasted text does not raise this event and is not checked here.
		/// </summary>
		void NumberValidationTextBox(object sender, TextCompositionEventArgs e) //Numeric only for this ED
		{
			Regex regex = new Regex("[^0-9]+");
			e.Handled = regex.IsMatch(e.Text);
		}
	}
}
