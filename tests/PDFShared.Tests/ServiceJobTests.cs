/*
 * Runs whole service passes against a fresh input and output folder per test, each profile
 * watching input and copying into output through Copy1. Most tests save the profile and pass once
 * before dropping files, so the files are new to the following pass, whose effects are then
 * asserted. Pass calls the service's private static RunPass by reflection with a zero TimeSpan.
 * Options.Instance is shared by all tests, and some tests replace the section they changed right
 * after the pass, before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using PDFShared.Classes;
using PDFShared.Classes._Options;
using Xunit;

namespace PDFShared.Tests
{
    /// <summary>
    /// The jobs the service's pass joins (Loop.cs, run as Program runs it): reports, notifications,
    /// retries, catch-up, file groups, reprocessing and the moves of files that were not processed.
    /// A folder seen for the first time is only recorded, so files are dropped after a first pass.
    /// </summary>
    public class ServiceJobTests
    {
        // Same AppData as ProcessorTests.
        static ServiceJobTests() => RuntimeHelpers.RunClassConstructor(typeof(ProcessorTests).TypeHandle);

        /// <summary>
        /// xUnit builds one instance per test, so every test gets its own pair of new folders.
        /// </summary>
        readonly string input = NewFolder(), output = NewFolder();
        readonly Profile profile = new Profile() { Version = Profile.cCurrentVersion };

        /// <summary>
        /// The profile has Id 1, is active, dates from a day ago and watches only input; Copy sends
        /// Copy1 to output.
        /// </summary>
        public ServiceJobTests()
        {
            profile.General.Id = 1;
            profile.General.Name = "Jobs";
            profile.General.Active = true;
            profile.General.CreationTime = DateTime.Now.AddDays(-1);
            profile.MonitoredFolders.Paths = new List<string>() { input };
            Copy(profile, output);
        }

        static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pdfshared-jobs-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// With AddNumbering, a second copy of the same name lands beside the first rather than
        /// replacing it; the reprocess test counts on this to see two files.
        /// </summary>
        static void Copy(Profile copyingProfile, string folder)
        {
            copyingProfile.Tasks.Copy1.Active = true;
            copyingProfile.Tasks.Copy1.StorageManager.FixedPath = folder;
            copyingProfile.Tasks.Copy1.StorageManager.ExistsOption = StorageManager.FileExistsOption.AddNumbering;
        }

        /// <summary>
        /// Writes a generated PDF with the given text into input unless another folder is given,
        /// and returns its full path; empty text makes the file the no-text test moves.
        /// </summary>
        string Drop(string name, string text = "Invoice", string folder = null) => ProcessorTests.MakePdf(Path.Combine(folder ?? input, name), text);

        /// <summary>
        /// Saves this profile as the only one, then passes once, so the monitored folder is
        /// recorded before the test drops anything.
        /// </summary>
        void SaveAndPass()
        {
            new Profiles() { List = { profile } }.Save();
            Pass();
        }

        /// <summary>
        /// One pass of the service; the error log goes back to the application the other tests read.
        /// </summary>
        static void Pass()
        {
            ErrorLog.ApplicationNames applicationName = ErrorLog.Instance.ApplicationName;
            var arguments = new object[] { TimeSpan.Zero };
            // The type is found by assembly-qualified name at run time, so the Service assembly
            // must be loadable from the test output, or GetType returns null.
            Type.GetType("PDFService.Program, Service").GetMethod("RunPass", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
            ErrorLog.Instance.ApplicationName = applicationName;
        }

        /// <summary>
        /// Points the notification account at an SMTP sink on 127.0.0.1 that keeps every dialogue.
        /// </summary>
        static StringBuilder Smtp()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint for the
            // account.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = new StringBuilder();
            // A background thread, so it never holds the test process open; it accepts message
            // after message and appends each under a lock, since Received reads the builder from
            // the test thread.
            new Thread(() => { while (true) { string message = ProcessorTests.ReceiveOneMessage(listener); lock (received) received.Append(message); } }) { IsBackground = true }.Start();
            // These account settings are not reset by these tests.
            SendSettings account = Options.Instance.Notifications;
            account.AccountType = SendSettings.AccountTypes.SMTP;
            account.Host = "127.0.0.1";
            account.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            account.SMTPEncryption = 0;
            account.SenderEmailAddress = "service@example.com";
            return received;
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about ten seconds, until expected appears, then returns
        /// all text either way, so a missing recipient fails the assertion rather than hanging.
        /// </summary>
        static string Received(StringBuilder received, string expected)
        {
            for (int i = 0; i < 100 && !received.ToString().Contains(expected); i++) Thread.Sleep(100);
            lock (received) return received.ToString();
        }

        [Fact]
        public void PassSendsAndStoresTheReportOfTheDay()
        {
            StringBuilder mails = Smtp();
            SaveAndPass();
            Drop("doc.pdf");
            OptionsReport report = Options.Instance.Report;
            report.SendReport = report.StoreReport = true;
            report.Recipients = "boss@example.com";
            report.StorageDirectory = Path.Combine(output, "reports");
            report.Interval = OptionsReport.Intervals.Day;
            report.IntervalTime = DateTime.Today;
            report.Period = OptionsReport.Periods.Today;
            // MinValue makes the last automatic report as old as possible; afterwards the pass is
            // expected to have set it to today.
            IPCData.LastAutoReport = DateTime.MinValue;

            Pass();
            // Reset before the asserts, so a failing assert cannot leave reporting switched on for
            // later tests.
            Options.Instance.Report = new OptionsReport();

            // Exactly one stored report file is expected, and it must name the dropped file's full
            // path.
            Assert.Contains(Path.Combine(input, "doc.pdf"), File.ReadAllText(Directory.GetFiles(report.StorageDirectory).Single()));
            Assert.Contains("RCPT TO:<boss@example.com>", Received(mails, "boss@"));
            Assert.Equal(DateTime.Today, IPCData.LastAutoReport.Date);
        }

        [Fact]
        public void PassNotifiesOfASuccessAndOfAGeneralError()
        {
            StringBuilder mails = Smtp();
            profile.Notification.NotifyOnSuccess = true;
            profile.Notification.Recipients = "team@example.com";
            Options.Instance.Processing.NotifyOnErrors = true;
            Options.Instance.Processing.RecipientsOnErrors = "admin@example.com";
            SaveAndPass();
            Drop("doc.pdf");
            // Not a PDF, so reading it is expected to fail and produce the general error that goes
            // to the admin recipient.
            File.WriteAllText(Path.Combine(input, "broken.pdf"), "no PDF");

            Pass();
            Options.Instance.Processing = new OptionsProcessing();

            Assert.Contains("RCPT TO:<team@example.com>", Received(mails, "team@"));
            Assert.Contains("RCPT TO:<admin@example.com>", Received(mails, "admin@"));
        }

        [Fact]
        public void FailedTaskRunsAgainOnALaterPass()
        {
            string blocked = Path.Combine(output, "blocked");
            // A file sits where Copy1 must create its destination folder, so the first pass fails
            // the copy; with the file deleted and a zero retry wait, the next pass is expected to
            // copy into blocked/doc.pdf.
            File.WriteAllText(blocked, "a file where the destination folder should be");
            profile.Tasks.Copy1.StorageManager.FixedPath = blocked;
            profile.General.RetrySettings.Active = true;
            profile.General.RetrySettings.TimeSpanValue = 0;
            SaveAndPass();
            Drop("doc.pdf");
            Pass();
            File.Delete(blocked);

            Pass();

            Assert.True(File.Exists(Path.Combine(blocked, "doc.pdf")));
        }

        [Fact]
        public void CatchUpProcessesFilesAlreadyThereUpToTheUnlicensedLimit()
        {
            // The eleven files exist before the folder is first recorded, so the first pass copies
            // none; catch-up is then expected to copy ten of them, leaving one over the limit.
            for (int i = 0; i < 11; i++) Drop("doc" + i + ".pdf");
            SaveAndPass();
            Assert.Empty(Directory.GetFiles(output));
            new CatchUpSettings() { ProfileIDs = new List<int>() { profile.General.Id } }.Save();

            Pass();

            Assert.Equal(10, Directory.GetFiles(output).Length);
            // The catch-up request file is expected to be removed once handled.
            Assert.False(File.Exists(AppData.GetAppDataPath(CatchUpSettings.cFileName)));
        }

        [Fact]
        public void PrimaryFileWaitsForItsSecondaryFile()
        {
            string secondaryInput = NewFolder();
            // A 600-second wait on both sides means the primary waits through these quick passes
            // rather than timing out.
            var secondary = new SecondarySubgroup() { MultiMatchHandling = SecondarySubgroup.MultiMatchHandlings.ReportError, MaxWaitingTimeInSeconds = 600 };
            secondary.Profile.General.Id = 2;
            secondary.Profile.MonitoredFolders.Paths = new List<string>() { secondaryInput };
            Copy(secondary.Profile, output);
            profile.FileGroup.SecondarySubgroups.Add(secondary);
            profile.FileGroup.MaxWaitingTimeInSeconds = 600;
            SaveAndPass();
            Drop("primary.pdf");
            Pass();
            // After one pass the primary is held, and nothing is copied until the secondary
            // arrives.
            Assert.Empty(Directory.GetFiles(output));
            Drop("secondary.pdf", folder: secondaryInput);

            Pass();

            // Both the primary and the secondary, copied by their own profiles' Copy1 tasks, end
            // up in output.
            Assert.Equal(new[] { "primary.pdf", "secondary.pdf" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void ReprocessRequestProcessesAKnownFileAgain()
        {
            SaveAndPass();
            string pdf = Drop("doc.pdf");
            Pass();
            Directory.CreateDirectory(AppData.GetReprocessDirectory());
            // The request file's content is the path of a file already processed.
            File.WriteAllText(Path.Combine(AppData.GetReprocessDirectory(), "request"), pdf);

            Pass();

            // Two files: the first copy and the numbered one that AddNumbering adds on
            // reprocessing.
            Assert.Equal(2, Directory.GetFiles(output).Length);
        }

        [Fact]
        public void FilesThatMatchNoProfileHaveNoTextCannotBeReadOrFailAreMoved()
        {
            string Folder(string name) => Path.Combine(output, name);
            // The assignment yields the path, so an empty file is written at the Copy1 destination
            // and every copy fails.
            File.WriteAllText(profile.Tasks.Copy1.StorageManager.FixedPath = Folder("blocked"), string.Empty);
            // The test expects letter.pdf to fail this filter, and invoice.pdf to pass it and then
            // fail at the blocked copy.
            profile.Filter.FILE_Name_C = "invoice";
            SubsequentOperations operations = profile.SubsequentOperations;
            operations.MoveFilesNotMatchingFilterCriteria = operations.MoveFilesCausingAnyErrors = true;
            operations.PathForFilesNotMatchingFilterCriteria = Folder("nomatch");
            operations.PathForFilesCausingAnyErrors = Folder("failed");
            OptionsProcessing processing = Options.Instance.Processing;
            processing.MoveFilesWithoutText = processing.MoveFilesCausingErrors = true;
            processing.PathForFilesWithoutText = Folder("notext");
            processing.PathForFilesCausingErrors = Folder("unreadable");
            SaveAndPass();
            Drop("letter.pdf");
            Drop("blank.pdf", string.Empty);
            Drop("invoice.pdf");
            File.WriteAllText(Path.Combine(input, "broken.pdf"), "no PDF");

            Pass();
            Options.Instance.Processing = new OptionsProcessing();

            // Each entry pairs a target folder with the file whose case it covers: no filter
            // match, no text, a failed task, a file that is not a PDF.
            foreach (string moved in new[] { "nomatch/letter.pdf", "notext/blank.pdf", "failed/invoice.pdf", "unreadable/broken.pdf" })
            {
                Assert.True(File.Exists(Path.Combine(output, moved)), moved);
            }
        }
    }
}
