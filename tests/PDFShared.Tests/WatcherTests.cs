/*
 * Saves one active profile watching a new temporary folder that already holds existing.pdf, then
 * calls CheckForNewFiles three times on the same Watcher. The first call finds nothing new, the
 * second returns only a file added afterwards, and the third, after a request naming existing.pdf
 * is put in the Reprocess folder, returns that path and removes the request.
 */
using System;
using System.IO;
using System.Linq;
using PDFShared.Classes;
using PDFShared.Classes._Service;
using Xunit;

namespace PDFShared.Tests
{
    /// <summary>
    /// Writes the program's Profiles.json and Reprocess folder, so it runs apart from other tests
    /// that use the AppData folder.
    /// </summary>
    [Collection("AppData")]
    public class WatcherTests
    {
        [Fact]
        public void CheckForNewFiles_RecordsAFolderFirstThenReturnsNewAndReprocessedFiles()
        {
            string folder = Path.Combine(Path.GetTempPath(), "WatcherTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string existingPdf = Path.Combine(folder, "existing.pdf");
            File.WriteAllText(existingPdf, "%PDF-1.4");

            Profile profile = new Profile();
            profile.General.Name = "Watcher test";
            profile.General.Active = true;
            profile.MonitoredFolders.Paths.Add(folder);
            Profiles profiles = new Profiles();
            profiles.Add(profile);
            Directory.CreateDirectory(AppData.GetAppDataDirectory());
            profiles.Save();

            Watcher watcher = new Watcher();

            Assert.Empty(watcher.CheckForNewFiles());

            string addedPdf = Path.Combine(folder, "added.pdf");
            File.WriteAllText(addedPdf, "%PDF-1.4");

            // Exactly one path: existing.pdf, recorded by the first call, is not returned again.
            Assert.Equal(new[] { addedPdf }, watcher.CheckForNewFiles().Select(file => file.Path));

            Directory.CreateDirectory(AppData.GetReprocessDirectory());
            string request = Path.Combine(AppData.GetReprocessDirectory(), Guid.NewGuid().ToString("N"));
            // The request file's content is the full path to process again; its own name is
            // random.
            File.WriteAllText(request, existingPdf);

            Assert.Contains(existingPdf, watcher.CheckForNewFiles().Select(file => file.Path));
            // The request is consumed by the call that returned its file.
            Assert.False(File.Exists(request));
        }
    }
}
