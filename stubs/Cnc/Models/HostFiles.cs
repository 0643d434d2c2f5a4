// Stands in for the CAD host: the kinds of files it keeps (parts, posts, libraries, machine
// definitions, ...) known by their extension, and the chosen/not chosen option of its wizards.
using System;
using System.IO;
using System.Linq;

namespace CncHost
{
    public static class HostFileTypes
    {
        public static readonly (string Name, string Extension)[] All =
        {
            ("Part", ".part"), ("Post", ".post"), ("ToolLibrary", ".tools"),
            ("MachineDefinition", ".machine"), ("Material", ".material"), ("Config", ".config"),
        };

        public static string Of(string path) =>
            All.FirstOrDefault(t => string.Equals(t.Extension, Path.GetExtension(path), StringComparison.OrdinalIgnoreCase)).Name ?? "Other";
    }

    /// <summary>
    /// An option of a wizard (a file type, a machine group, a version): its name and whether it is chosen.
    /// </summary>
    public class HostOption : HostObject
    {
        public HostOption(string name, bool chosen)
        {
            Set("Name", name);
            Set("IsSelected", new EditableValue(chosen));
        }

        public string Name => Get<string>("Name");

        public bool IsChosen => Equals(Get<EditableValue>("IsSelected").Value, true);

        public static void Clear(HostCollection collection)
        {
            while (collection.Items.Count > 0)
            {
                collection.Remove(collection.Items[collection.Items.Count - 1]);
            }
        }
    }
}
