/*
 * Tests the File Migrator view model against real files. Open writes four small files under a
 * versions folder in a fresh temporary folder, each holding its own relative path as text. It then
 * builds the view model over a migrator whose source is that versions folder and whose destination
 * is a current folder that does not exist yet. Tests select version and file-type options, run
 * MigrateCommand, and check the versions listed and the files that land in the destination.
 */
using System;
using System.IO;
using System.Linq;
using CncHost;
using MCCore.ViewModels;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The File Migrator wizard through its view model over the host stand-in's model, as the host
    /// opens it, on version folders made in a temporary folder.
    /// </summary>
    public unsafe class FileMigratorTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own temporary folder,
        /// and Dispose deletes it recursively along with everything migrated into it.
        /// </summary>
        readonly string m_Folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose() => Directory.Delete(m_Folder, true);

        FileMigratorViewModel Open()
        {
            foreach (string file in new[] { "2024/posts/a.post", "2024/b.tools", "2025/c.post", "2025/d.tools" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(m_Folder, "versions", file)));
                // Each file's content is its relative path, so a test can tell which version a
                // copied file came from, as the check on a.post does.
                File.WriteAllText(Path.Combine(m_Folder, "versions", file), file);
            }
            return new FileMigratorViewModel(FileMigrator.Create(Path.Combine(m_Folder, "versions"), Path.Combine(m_Folder, "current")).As<IFileMigrator>());
        }

        [Fact]
        public void TheVersionsFoundUnderTheSourceAreListed()
        {
            var migrator = Open();
            Assert.Equal(new[] { "2024", "2025" }, migrator.VersionOptions.Select(v => v.Name));

            Directory.CreateDirectory(Path.Combine(m_Folder, "older", "2019"));
            // Pointing the source at a folder that holds only 2019 is expected to relist the
            // versions from that folder.
            migrator.FolderInfo.SourceFolder.Value = Path.Combine(m_Folder, "older");
            Assert.Equal("2019", Assert.Single(migrator.VersionOptions).Name);
            migrator.Dispose();
        }

        [Fact]
        public void MigratingCopiesTheChosenTypesFilesFromTheChosenVersion()
        {
            var migrator = Open();
            migrator.VersionOptions.Single(v => v.Name == "2024").IsSelected.Value = true;
            migrator.FileTypeOptions.Single(t => t.Name == "Post").IsSelected.Value = true;
            migrator.MigrateCommand.Execute(null);

            string destination = Path.Combine(m_Folder, "current");
            // Only posts/a.post is expected: the 2024 tools file and both 2025 files stay behind,
            // and the copy keeps the posts subfolder but drops the version folder.
            Assert.Equal(new[] { Path.Combine("posts", "a.post") }, Directory.GetFiles(destination, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(destination, f)));
            Assert.Equal("2024/posts/a.post", File.ReadAllText(Path.Combine(destination, "posts", "a.post")));
        }

        [Fact]
        public void MigratingToABlankDestinationWritesNothing()
        {
            var migrator = Open();
            migrator.VersionOptions.ToList().ForEach(v => v.IsSelected.Value = true);
            migrator.FileTypeOptions.Single(t => t.Name == "Post").IsSelected.Value = true;
            migrator.FolderInfo.DestinationFolder.Value = "";
            migrator.MigrateCommand.Execute(null);
            // Directory.Exists with a relative path looks in the process's working directory.
            Assert.False(Directory.Exists("posts"));
        }
    }
}
