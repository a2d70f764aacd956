/*
 * Exercises the persisted parts of the library against real files: the PDF record store, options
 * and profile JSON, the error log, and the file move and copy helpers. Each test instance gets its
 * own temp folder, since xUnit builds a new instance per test. The static constructor points
 * Mono's ApplicationData at a temp folder before any test touches AppData. The collection keeps
 * these tests from running in parallel with others that share it.
 */
using System;
using System.IO;
using System.Linq;
using PDFShared.Classes;
using PDFShared.Classes._Options;
using PDFShared.Classes._Service;
using Xunit;

namespace PDFShared.Tests
{
    /// <summary>
    /// Settings, error log and file rules; writes into the AppData folder, so it runs
    /// apart from the other tests that use it.
    /// </summary>
    [Collection("AppData")]
    public class InfrastructureTests
    {
        static InfrastructureTests()
        {
            // Mono's ApplicationData is $XDG_CONFIG_HOME: kept away from the user's own settings.
            if (Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") == null)
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "InfrastructureTests_config"));
        }

        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "InfrastructureTests_" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void PDFInfos_KeepARecordAcrossANewInstance()
        {
            // A store of its own: the shared PDFInfos.Instance keeps the AppData one open.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Pointing XDG_CONFIG_HOME at this test's folder makes the new PDFInfos keep its store
            // there. The finally block puts the old value back for later tests.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                string pdf = ProcessorTests.MakePdf(Path.Combine(folder, "known.pdf"), "Known");
                var pdfInfos = new PDFInfos();
                PDFInfo pdfInfo = pdfInfos.GetPDFInfoWithNewId(new PDFInfo(pdf, -1, out _, true));
                pdfInfos.AddOrUpdate(pdfInfo, true);
                // The first store is disposed before the second opens the same place, so the
                // second read comes from what was written.
                pdfInfos.Dispose();

                var reopened = new PDFInfos();
                var file = new FileInfo(pdf);
                // The record is found by full path, size and UTC write time, and separately by the
                // id it was given.
                Assert.True(reopened.GetContainsKey(pdf, file.Length, file.LastWriteTimeUtc));
                Assert.True(reopened.TryGetPDFInfo(pdfInfo.Id, out PDFInfo stored));
                Assert.Equal(pdf, stored.CurrentPath.GetFullPath());
                reopened.Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            }
        }

        [Fact]
        public void Options_AreSavedAsOptionsJsonBesideProfilesAndLoadedBack()
        {
            var options = new Options();
            options.Processing.CheckInterval = 33;
            options.Transmissions.AccountType = SendSettings.AccountTypes.ExchangeOnline;
            options.Other.FoldersToProcessEncryptedFilesWithoutPW.Add(folder);
            Assert.True(options.Save(out string error), error);

            // Compares folders only: the Profiles.json path from AppData must equal Profiles.json
            // placed beside the options file.
            Assert.Equal(AppData.GetAppDataPath(Profiles.cFileName), Path.Combine(Path.GetDirectoryName(Options.GetFilePath()), Profiles.cFileName));
            Options loaded = Options.Load();
            Assert.Equal(33, loaded.Processing.CheckInterval);
            Assert.Equal(SendSettings.AccountTypes.ExchangeOnline, loaded.Transmissions.AccountType);
            Assert.Equal(new[] { folder }, loaded.Other.FoldersToProcessEncryptedFilesWithoutPW);
        }

        [Fact]
        public void Serializer_FillsTheTaskSlotsAProfileBuilds_SoAHandWrittenTaskRuns()
        {
            string path = Path.Combine(folder, "Profiles.json");
            // Only Copy1 is given, with Active alone. Loading must still yield a full task list
            // whose first copy task is that one.
            File.WriteAllText(path, "{ \"List\": [ { \"Tasks\": { \"Copy1\": { \"Active\": true } } } ] }");

            Assert.True(new Serializer(path).Load(out Profiles profiles));
            Assert.True(profiles.List.Single().Tasks.TasksCopy.First().Active);
            // A missing file makes Load return false.
            Assert.False(new Serializer(Path.Combine(folder, "missing.json")).Load(out Profiles missing));
        }

        [Fact]
        public void ErrorLog_KeepsAnAddedEntry_AndDropsEntriesOlderThanAWeek()
        {
            var old = new ErrorLogItem(new Exception("old entry " + folder));
            var log = ErrorLog.Load(ErrorLog.ApplicationNames.Main);
            log.Items.Add(old);
            // Backdated after Add; the list holds the same object, so the saved entry carries the
            // eight-day-old time.
            old.OccurrenceTime = DateTime.Now.AddDays(-8);
            Assert.True(log.Save(ErrorLog.ApplicationNames.Main, out string error), error);

            // After this add, a fresh load must show the new entry and not the backdated one. The
            // backdated entry's message holds this test's folder, so only it is matched below.
            ErrorLog.Instance.Add(new ErrorLogItem(new IOException("disk full"), folder));

            var entries = ErrorLog.Load(ErrorLog.ApplicationNames.Main).Items;
            Assert.Contains(entries, item => item.ExceptionMessage == "disk full" && item.AdditionalInformation == folder);
            Assert.DoesNotContain(entries, item => item.ExceptionMessage.Contains(folder));
        }

        [Fact]
        public void FileHelper_MovesAFailingFileBesideOneOfTheSameName_AndCountsAMissingFileAsDeleted()
        {
            string errors = Directory.CreateDirectory(Path.Combine(folder, "errors")).FullName;
            File.WriteAllText(Path.Combine(errors, "doc.pdf"), "earlier");
            string source = Path.Combine(folder, "doc.pdf");
            File.WriteAllText(source, "now");

            // doc.pdf already exists in the target, so the moved file is expected to take the name
            // doc_1.pdf.
            FileHelper.MoveFileReportErrors(source, errors, null, null, out bool moved, out bool emailSent);

            Assert.True(moved);
            Assert.False(File.Exists(source));
            Assert.Equal("now", File.ReadAllText(Path.Combine(errors, "doc_1.pdf")));
            // Deleting a file whose folder does not exist still counts as success.
            Assert.True(FileHelper.TryDeleteFile(Path.Combine(folder, "no such folder", "doc.pdf")));
        }

        [Fact]
        public void FileHelper_GivesACopyTheDatesItsDateManagerNames()
        {
            string source = Path.Combine(folder, "doc.pdf");
            File.WriteAllText(source, "%PDF-1.4");
            // A fixed local write time on the source, so it can be told apart from ProcessDate.
            File.SetLastWriteTime(source, new DateTime(2020, 5, 1, 8, 0, 0));
            var taskObjects = new TaskObjects() { ProcessDate = new DateTime(2024, 3, 5, 14, 7, 0) };

            var dates = new DateManager() { ModificationDateSource = DateManager.DateSources.Processed };
            // The out folder does not exist yet; CopyFile is expected to create it.
            FileHelper.CopyFile(source, Path.Combine(folder, "out", "processed.pdf"), dates, taskObjects);
            dates.ModificationDateSource = DateManager.DateSources.Original;
            FileHelper.CopyFile(source, Path.Combine(folder, "out", "original.pdf"), dates, taskObjects);

            Assert.Equal(taskObjects.ProcessDate, File.GetLastWriteTime(Path.Combine(folder, "out", "processed.pdf")));
            Assert.Equal(new DateTime(2020, 5, 1, 8, 0, 0), File.GetLastWriteTime(Path.Combine(folder, "out", "original.pdf")));
        }
    }
}
