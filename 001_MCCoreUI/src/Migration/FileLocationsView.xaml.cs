/*
 * Defines a file-locations control with three settings held in the WPF property system, so that
 * bindings can set them. The constructor loads the control's markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace MCCore.UI.Migration
{
  public partial class FileLocationsView : UserControl
  {
    /// <summary>
    /// Registered as attached with a null default. It binds two-way by default, so a plain binding
    /// also writes edits back to its source.
    /// </summary>
    public static readonly DependencyProperty MigrateLabelProperty = DependencyProperty.RegisterAttached("MigrateLabel", typeof (string), typeof (FileLocationsView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    /// <summary>
    /// Defaults to true, so the migrate option counts as shown until a caller sets it to false. It
    /// also binds two-way by default.
    /// </summary>
    public static readonly DependencyProperty ShowMigrateProperty = DependencyProperty.RegisterAttached("ShowMigrate", typeof (bool), typeof (FileLocationsView), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    /// <summary>
    /// Defaults to true but, unlike the other two, binds one-way unless a binding asks for TwoWay.
    /// </summary>
    public static readonly DependencyProperty IsAdvancedModeProperty = DependencyProperty.RegisterAttached("IsAdvancedMode", typeof (bool), typeof (FileLocationsView), new FrameworkPropertyMetadata(true));

    /// <summary>
    /// Marks the label as translatable text for WPF localization tools.
    /// </summary>
    [Localizability(LocalizationCategory.Text)]
    public string MigrateLabel
    {
      get
      {
        // The cast holds because the property is registered as string. While unset, this returns
        // the null default.
        return ((string) this.GetValue(FileLocationsView.MigrateLabelProperty));
      }
      set
      {
        this.SetValue(FileLocationsView.MigrateLabelProperty, value);
      }
    }

    public bool ShowMigrate
    {
      get
      {
        return ((bool) this.GetValue(FileLocationsView.ShowMigrateProperty));
      }
      set
      {
        this.SetValue(FileLocationsView.ShowMigrateProperty, value);
      }
    }

    public bool IsAdvancedMode
    {
      get
      {
        return ((bool) this.GetValue(FileLocationsView.IsAdvancedModeProperty));
      }
      set
      {
        this.SetValue(FileLocationsView.IsAdvancedModeProperty, value);
      }
    }

    public FileLocationsView()
    {
      // Builds the element tree from the compiled markup. Named elements exist only after this
      // call.
      this.InitializeComponent();
    }
  }
}
