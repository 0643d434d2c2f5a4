/*
 * Tests drive ZipToGoWizardManagerViewModel over a model made by ZipToGoWizardManager.Create in
 * "Create" or "ExtractZip" mode, using real files in a temporary folder for each test. In create
 * mode, AddFileCommand gathers files and OKCommand writes package.zip. In extract mode, the view
 * model reads that zip, lists its entries as CompressedFiles, and OKCommand writes them to the
 * destination. Dispose removes the folder and everything in it after each test.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using CncHost;
using MCCore.ViewModels;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Zip To Go wizard through its view model over the host stand-in's model, as the host opens
    /// it, on files made in a temporary folder.
    /// </summary>
    public unsafe class ZipToGoTests : IDisposable
    {
        /// <summary>
        /// Created as the instance is built, so every test has its own folder.
        /// </summary>
        readonly string m_Folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose() => Directory.Delete(m_Folder, true);

        string ZipPath => Path.Combine(m_Folder, "package.zip");

        /// <summary>
        /// Destination is left null in create mode, where the zip path alone is used.
        /// </summary>
        ZipToGoWizardManagerViewModel Open(string mode, string destination = null) =>
            new ZipToGoWizardManagerViewModel(new NativeWizardManagerHandle(ZipToGoWizardManager.Create(mode, ZipPath, destination).As<IZipToGoWizardManager>()));

        /// <summary>
        /// Writes a.post and b.tools with the text "text of " plus the name and adds them by full
        /// path; nothing goes into the zip until OKCommand runs.
        /// </summary>
        ZipToGoWizardManagerViewModel CreateWithTwoFiles()
        {
            var wizard = Open("Create");
            foreach (string name in new[] { "a.post", "b.tools" })
            {
                File.WriteAllText(Path.Combine(m_Folder, name), "text of " + name);
                wizard.AddFileCommand.Execute(Path.Combine(m_Folder, name));
            }
            return wizard;
        }

        [Fact]
        public void OkWritesTheAddedFilesIntoTheZip()
        {
            var wizard = CreateWithTwoFiles();
            wizard.OKCommand.Execute(null);
            using (ZipArchive zip = ZipFile.OpenRead(ZipPath))
            {
                // Entries are stored by bare file name, with no folder part.
                Assert.Equal(new[] { "a.post", "b.tools" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n));
            }
            wizard.Dispose();
        }

        [Fact]
        public void OpeningTheZipListsItsEntriesAndExtractingWritesThem()
        {
            // The zip is built first because extract mode reads ZipPath.
            CreateWithTwoFiles().OKCommand.Execute(null);
            string destination = Directory.CreateDirectory(Path.Combine(m_Folder, "out")).FullName;
            var wizard = Open("ExtractZip", destination);
            Assert.Equal(new[] { "a.post", "b.tools" }, wizard.CompressedFiles.Select(f => f.NameExtension).OrderBy(n => n));

            wizard.OKCommand.Execute(null);
            Assert.Equal("text of a.post", File.ReadAllText(Path.Combine(destination, "a.post")));
            Assert.Equal("text of b.tools", File.ReadAllText(Path.Combine(destination, "b.tools")));
        }

        [Fact]
        public void ABlankOrMissingPathIsPassedOverAndFilesOfOneNameAreAllKept()
        {
            // Extracting when no zip exists yet must not throw.
            Open("ExtractZip", m_Folder).OKCommand.Execute(null);
            var wizard = CreateWithTwoFiles();
            // A blank path and a path to a missing file are both passed over.
            wizard.AddFileCommand.Execute("");
            wizard.AddFileCommand.Execute(Path.Combine(m_Folder, "none.post"));
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(m_Folder, "other")).FullName, "a.post"), "other a.post");
            // A second a.post from another folder is kept under the name "a (2).post".
            wizard.AddFileCommand.Execute(Path.Combine(m_Folder, "other", "a.post"));
            wizard.OKCommand.Execute(null);
            using (ZipArchive zip = ZipFile.OpenRead(ZipPath))
            {
                Assert.Equal(new[] { "a (2).post", "a.post", "b.tools" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n));
            }
            // An empty destination must not throw either.
            Open("ExtractZip", "").OKCommand.Execute(null);
        }

        [Fact]
        public void RemoveFileCommandTakesTheFileOffTheList()
        {
            var wizard = CreateWithTwoFiles();
            // The item's own command removes a.post, leaving only b.tools.
            wizard.FilesToCompress[0].RemoveFileCommand.Execute(null);
            Assert.Equal("b.tools", Assert.Single(wizard.FilesToCompress).NameExtension);
        }

        [Fact]
        public void ExtractModeAssignsAKnownNameAndRefusesAnUnknownOne()
        {
            var wizard = Open("ExtractZip");
            wizard.ExtractMode.AssignValueCommand.Execute("Selected");
            Assert.Equal(ZipToGoWizardManagerViewModel.FileExtractMode.Selected, wizard.ExtractMode.Value);
            // An unknown name throws and leaves Selected in place.
            Assert.Throws<ArgumentException>(() => wizard.ExtractMode.AssignValueCommand.Execute("Everything"));
            Assert.Equal(ZipToGoWizardManagerViewModel.FileExtractMode.Selected, wizard.ExtractMode.Value);
        }
    }
}
