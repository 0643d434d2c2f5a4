// Stands in for the CAD host: the File Migrator wizard's model (IFileMigrator), its folders
// (IMigrationFolderInfo) and its options. It does the work on the file system: lists the older
// versions found under the source folder and copies the chosen file types' files from the chosen
// versions to the destination folder.
using System;
using System.IO;
using System.Linq;

namespace CncHost
{
    public class FileMigrator : HostObject, IHostObserver
    {
        /// <summary>
        /// The host's folder dialog: given the current folder, the folder chosen (null when canceled).
        /// </summary>
        public static Func<string, string> PickFolder;

        public static FileMigrator Create(string source, string destination)
        {
            var migrator = new FileMigrator();
            var folders = new HostObject();
            foreach (var (name, folder) in new[] { ("Source", source), ("Destination", destination) })
            {
                var value = new EditableValue(folder);
                folders.Set(name + "Folder", value);
                folders.Define("Browse" + name + "Folder", _ => value.Value = PickFolder?.Invoke((string)value.Value) ?? value.Value);
            }
            migrator.Set("FolderInfo", folders);
            migrator.Set("Mode", 1);
            migrator.Set("FileTypeOptions", new HostCollection());
            foreach (var type in HostFileTypes.All)
            {
                migrator.FileTypes.Add(new HostOption(type.Name, false));
            }
            migrator.Set("VersionOptions", new HostCollection());
            migrator.Define("Migrate", _ => migrator.Migrate());
            migrator.Folder("Source").AddObserver(migrator);
            migrator.ListVersions();
            return migrator;
        }

        EditableValue Folder(string name) => Get<HostObject>("FolderInfo").Get<EditableValue>(name + "Folder");

        HostCollection FileTypes => Get<HostCollection>("FileTypeOptions");

        HostCollection Versions => Get<HostCollection>("VersionOptions");

        public void OnPropertyChanged(HostObject source, string propertyName)
        {
            if (propertyName == "Value")
            {
                ListVersions();
            }
        }

        /// <summary>
        /// Each folder under the source folder holds one older version's files.
        /// </summary>
        void ListVersions()
        {
            HostOption.Clear(Versions);
            string source = (string)Folder("Source").Value;
            if (!Directory.Exists(source))
            {
                return;
            }
            foreach (string folder in Directory.GetDirectories(source).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                var version = new HostOption(Path.GetFileName(folder), false);
                version.Set("Path", folder);
                Versions.Add(version);
            }
        }

        void Migrate()
        {
            string destination = (string)Folder("Destination").Value;
            if (string.IsNullOrWhiteSpace(destination))
            {
                return;
            }
            var types = FileTypes.Items.Cast<HostOption>().Where(t => t.IsChosen).Select(t => t.Name).ToList();
            foreach (HostOption version in Versions.Items.Cast<HostOption>().Where(v => v.IsChosen))
            {
                string folder = version.Get<string>("Path");
                foreach (string file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories).Where(f => types.Contains(HostFileTypes.Of(f))))
                {
                    string target = Path.Combine(destination, Path.GetRelativePath(folder, file));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
            }
        }
    }
}
