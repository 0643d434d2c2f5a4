// Stands in for the CAD host: the Zip To Go wizard's model (IZipToGoWizardManager), its files,
// options and destination folder. It does the work on the file system: collects the chosen files,
// writes the zip, lists a zip's entries and extracts them to the destination.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace CncHost
{
    /// <summary>
    /// A file of the wizard: a file on disk to compress, or an entry of the zip to extract.
    /// </summary>
    public class ZipToGoFileInfo : HostObject
    {
        public ZipToGoFileInfo(string path, DateTime modified)
        {
            Set("FilePath", path);
            Set("NameExtension", Path.GetFileName(path));
            Set("PathString", Path.GetDirectoryName(path));
            Set("TypeString", HostFileTypes.Of(path));
            Set("DateModified", modified);
            Set("IsSelected", new EditableValue(false));
        }

        public string FilePath => Get<string>("FilePath");
    }

    public class ZipToGoWizardManager : HostObject, IHostObserver
    {
        /// <summary>
        /// The wizard opened in a mode (Create, Edit, ExtractZip) over a zip file and a destination folder.
        /// </summary>
        public static ZipToGoWizardManager Create(string mode, string zipFile, string destination)
        {
            var manager = new ZipToGoWizardManager();
            manager.Set("Mode", mode);
            manager.Set("StartUpPageIndex", mode == "ExtractZip" ? 3 : 0);
            manager.Set("IsOpen", true);
            manager.Set("ZipFile", new EditableValue(zipFile));
            manager.Zip.AddObserver(manager);
            manager.Set("FilesToCompress", new HostCollection());
            manager.Set("CompressedFiles", new HostCollection());
            manager.Set("FileTypeOptions", Options(HostFileTypes.All.Select(t => t.Name).Append("Other").ToArray()));
            manager.Set("MachineGroupOptions", Options("Lathe", "Mill", "MillTurn", "Router", "Wire"));
            var folder = new HostObject();
            folder.Set("Folder", new EditableValue(destination));
            manager.Set("DestinationFolderInfo", folder);
            manager.Set("ExtractMode", new EditableValue(0));
            manager.Set("OverwriteExistingFiles", new EditableValue(false));
            manager.Set("SkipOlderFiles", new EditableValue(false));
            manager.Set("ExtractAsFlatView", new EditableValue(false));
            manager.Define("SetMode", m => { manager.Set("Mode", (string)m); manager.ListEntries(); });
            manager.Define("AddFile", path => manager.AddFile((string)path));
            manager.Define("Apply", _ => manager.Apply());
            manager.Define("OK", _ => { manager.Apply(); manager.Set("IsOpen", false); });
            manager.Define("Cancel", _ => manager.Set("IsOpen", false));
            manager.Define("Help", _ => manager.Set("HelpTopic", manager.Mode));
            manager.ListEntries();
            return manager;
        }

        static HostCollection Options(params string[] names)
        {
            var options = new HostCollection();
            foreach (string name in names)
            {
                options.Add(new HostOption(name, true));
            }
            return options;
        }

        string Mode => Get<string>("Mode");

        EditableValue Zip => Get<EditableValue>("ZipFile");

        HostCollection Files => Get<HostCollection>("FilesToCompress");

        HostCollection Entries => Get<HostCollection>("CompressedFiles");

        bool Flag(string name) => Equals(Get<EditableValue>(name).Value, true);

        public void OnPropertyChanged(HostObject source, string propertyName)
        {
            if (propertyName == "Value")
            {
                ListEntries();
            }
        }

        void AddFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            var file = new ZipToGoFileInfo(Path.GetFullPath(path), File.GetLastWriteTime(path));
            file.Define("Remove", _ => Files.Remove(file));
            Files.Add(file);
        }

        void Apply()
        {
            if (Mode.StartsWith("Extract"))
            {
                Extract();
                return;
            }
            string zipFile = (string)Zip.Value;
            if (Mode == "Create" && File.Exists(zipFile))
            {
                File.Delete(zipFile);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(zipFile)));
            var chosen = Get<HostCollection>("FileTypeOptions").Items.Cast<HostOption>().Where(o => o.IsChosen).Select(o => o.Name).ToList();
            var written = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Update))
            {
                foreach (ZipToGoFileInfo file in Files.Items.Cast<ZipToGoFileInfo>().Where(f => chosen.Contains(f.Get<string>("TypeString"))))
                {
                    // A chosen file whose name an earlier one took goes in as "name (2).ext", "name (3).ext", ...
                    string name = Path.GetFileName(file.FilePath);
                    for (int n = 2; !written.Add(name); n++)
                    {
                        name = $"{Path.GetFileNameWithoutExtension(file.FilePath)} ({n}){Path.GetExtension(file.FilePath)}";
                    }
                    zip.GetEntry(name)?.Delete();
                    zip.CreateEntryFromFile(file.FilePath, name);
                }
            }
            ListEntries();
        }

        /// <summary>
        /// The entries of the zip file, when there is one.
        /// </summary>
        void ListEntries()
        {
            HostOption.Clear(Entries);
            string zipFile = (string)Zip.Value;
            if (!File.Exists(zipFile))
            {
                return;
            }
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.Name.Length > 0))
                {
                    Entries.Add(new ZipToGoFileInfo(entry.FullName, entry.LastWriteTime.DateTime));
                }
            }
        }

        /// <summary>
        /// Extracts all entries, or the selected ones (extract mode 1), into the destination folder; an
        /// existing file is kept unless overwriting, and kept when it is newer while skipping older files.
        /// </summary>
        void Extract()
        {
            string destination = (string)Get<HostObject>("DestinationFolderInfo").Get<EditableValue>("Folder").Value;
            if (string.IsNullOrWhiteSpace(destination) || !File.Exists((string)Zip.Value))
            {
                return;
            }
            bool selectedOnly = Convert.ToInt32(Get<EditableValue>("ExtractMode").Value) == 1;
            var chosen = Entries.Items.Where(e => !selectedOnly || Equals(e.Get<EditableValue>("IsSelected").Value, true))
                .Select(e => e.Get<string>("FilePath")).ToList();
            using (ZipArchive zip = ZipFile.OpenRead((string)Zip.Value))
            {
                foreach (ZipArchiveEntry entry in zip.Entries.Where(e => chosen.Contains(e.FullName)))
                {
                    string target = Path.Combine(destination, Flag("ExtractAsFlatView") ? entry.Name : entry.FullName);
                    if (File.Exists(target) && (!Flag("OverwriteExistingFiles") || (Flag("SkipOlderFiles") && File.GetLastWriteTime(target) >= entry.LastWriteTime.DateTime)))
                    {
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
