using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace MCCore.UI.Migration
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [DebuggerNonUserCode]
  public class FileLocationsViewToolTips
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal FileLocationsViewToolTips()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
          resourceMan = new ResourceManager("MCCore.UI.Migration.FileLocationsViewToolTips", typeof (FileLocationsViewToolTips).Assembly);
        return resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    public static string DestinationFolderTextBox_ToolTip
    {
      get
      {
        return ResourceManager.GetString("DestinationFolderTextBox_ToolTip", resourceCulture);
      }
    }

    public static string SourceFolderTextBox_ToolTip
    {
      get
      {
        return ResourceManager.GetString("SourceFolderTextBox_ToolTip", resourceCulture);
      }
    }
  }
}
