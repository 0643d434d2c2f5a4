// Stands in for the third-party WPF control suite's grids part: maps its XAML namespace to the
// controls here and points WPF at Themes/Generic.xaml for their default templates.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.actiprosoftware.com/winfx/xaml/grids", "ActiproSoftware.Windows.Controls.Grids")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
