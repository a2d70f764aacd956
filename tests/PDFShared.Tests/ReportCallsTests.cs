/*
 * Saves one profile that watches a temporary folder with a rename task and has a Processor handle
 * a generated PDF there. It then reads ReportItems for the two hours around now, once for
 * successes and once for errors, and checks the file's one success row and its clipboard copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDFShared.Classes;
using PDFShared.Classes._Service;
using Xunit;

namespace PDFShared.Tests
{
    /// <summary>
    /// The report rows the configuration program lists, after the service processed a file.
    /// </summary>
    [Collection("AppData")]
    public class ReportCallsTests
    {
        /// <summary>
        /// Each xUnit test gets a new instance and so a new folder, so OriginalFullPath matches
        /// only this run's file, even if the report store keeps rows from earlier runs.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ReportCallsTests_" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void ReportItems_ListTheRowsOfAPeriodAndStatus_AndARowIsCopiedToTheClipboard()
        {
            string pdf = ProcessorTests.MakePdf(Path.Combine(folder, "doc.pdf"), "Invoice");
            var profile = new Profile() { Version = Profile.cCurrentVersion, General = new General() { Id = 1, Name = "Report", Active = true, CreationTime = DateTime.Now.AddDays(-1) } };
            profile.MonitoredFolders.Paths = new List<string>() { folder };
            profile.Tasks.Rename1.Active = true;
            profile.Tasks.Rename1.StorageManager.Filename = "renamed";
            new Profiles() { List = { profile } }.Save();
            // The failure manager is a process-wide Instance, so it is reset before this file is
            // processed.
            ProcessFailureManager.Instance.Reset();
            new Processor(new ProcessData(ProcessedItem.ItemProcessType.Regular, ProcessData.ProcessScopes.FilesWithinDirectories, null, new List<SimpleFileInfo>(), string.Empty)).ProcessFile(pdf);

            // Single throws unless exactly one success row in the window has this path; the Error
            // query below must find none.
            ReportItem row = new ReportItems(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), TaskData.TaskProcessStatus.Success).Items.Single(item => item.OriginalFullPath == pdf);
            Assert.Empty(new ReportItems(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), TaskData.TaskProcessStatus.Error).Items.Where(item => item.OriginalFullPath == pdf));
            Assert.Equal("Report", row.ProfileName);
            Assert.EndsWith(" - renamed.pdf", row.RenamedFiles);

            // The assertion only requires the clipboard text to contain the renamed-files value,
            // not to equal it.
            row.CopyToClipboard();
            Assert.Contains(row.RenamedFiles, Clipboard.GetText());
        }
    }
}
