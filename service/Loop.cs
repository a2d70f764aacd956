/*
 * Runs one timed pass of the service. On its first call it sets the log's application name, the
 * culture and the Watcher. It then processes the new files with one Processor and each due retry
 * with a Processor of its own, flushes and resets the shared singletons, runs a catch-up if one
 * was requested, and sends the automatic reports. A single RetryManager serves the regular, retry
 * and catch-up processing of a pass. A shutdown ends the pass early and skips everything after
 * that point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PDFShared;
using PDFShared.Classes;
using PDFShared.Classes._Options;
using PDFShared.Classes._Retry;
using PDFShared.Classes._Service;

namespace PDFService
{
    internal static partial class Program
    {
        /// <summary>
        /// Created on the first pass and kept in this static field for every later pass of the
        /// process.
        /// </summary>
        private static Watcher watcher;

        /// <summary>
        /// One pass: the PDFs the Watcher finds go through a Processor, then the retries that are
        /// due; sets the time to wait before the next pass.
        /// </summary>
        static partial void RunPass(ref TimeSpan checkInterval)
        {
            if (watcher == null)
            {
                ErrorLog.Instance.ApplicationName = ErrorLog.ApplicationNames.Service;
                AppData.OriginalCulture = CultureInfo.CurrentCulture;
                watcher = new Watcher();
            }

            // Set before the environment check, so a pass that stops there still waits the
            // configured interval rather than the 10 seconds Main starts with.
            checkInterval = TimeSpan.FromSeconds(Options.Instance.Processing.CheckInterval);

            IPCData.ExecutionStatus = IPCData.ExecutionStates.StartCheck;
            // When the check fails, the pass does nothing more: no files, retries, catch-up or
            // reports until the next pass.
            if (!EnvironmentValidator.GetCanRun())
            {
                return;
            }

            List<SimpleFileInfo> files = watcher.CheckForNewFiles();
            var retryManager = new RetryManager();
            var processData = new ProcessData(ProcessedItem.ItemProcessType.Regular, ProcessData.ProcessScopes.FilesWithinDirectories, null, files, string.Empty)
            {
                ProcessedDate = DateTime.Now,
                RetryManager = retryManager
            };
            var processor = new Processor(processData);

            // Counts down the files left in this pass; after a shutdown it keeps the number that
            // were never processed.
            IPCData.ProcessorCurrentCount = files.Count;
            foreach (SimpleFileInfo file in files)
            {
                // The check comes before each file, so a file already started finishes. Returning
                // here also skips the retries, the flush and the resets below.
                if (ShutdownWatcher.Instance.IsShuttingDown)
                {
                    return;
                }

                processor.ProcessFile(file.Path);
                IPCData.ProcessorCurrentCount--;
            }

            // The retries run as a run of their own, so the failures of this pass block no
            // profile there. Each retry is current in the RetryManager while it is processed.
            ProcessFailureManager.Instance.Reset();
            foreach (var (_, retryInfo) in retryManager.EnumerateRetryInfos())
            {
                if (ShutdownWatcher.Instance.IsShuttingDown)
                {
                    return;
                }

                // Each retry gets a fresh ProcessData with an empty file list. It carries the
                // profile, profile name and scope recorded with the retry's first error.
                var retryProcessData = new ProcessData(ProcessedItem.ItemProcessType.Retry, retryInfo.InitialError.ProcessScope, retryInfo.Profile, new List<SimpleFileInfo>(), retryInfo.ProfileName)
                {
                    ProcessedDate = DateTime.Now,
                    RetryManager = retryManager
                };
                new Processor(retryProcessData).ProcessFile(retryInfo.CurrentPath);
            }

            // Flushed and reset before the catch-up, so it starts from empty failure and subgroup
            // state. CatchUp repeats the same steps at its end.
            PDFInfos.Instance.Flush();
            ProcessFailureManager.Instance.Reset();
            SubgroupTracker.Instance.Reset();

            // Runs after the retries and reuses their RetryManager. It returns at once when no
            // request file exists.
            CatchUp(retryManager);

            new ReportHelper().SendAutoReports();
        }

        /// <summary>
        /// A CatchUpSettings file in AppData, saved by the configuration program, asks for one run
        /// over the files already in the chosen profiles' folders; the request is removed when the
        /// run starts.
        /// </summary>
        private static void CatchUp(RetryManager retryManager)
        {
            string catchUpSettingsPath = AppData.GetAppDataPath(CatchUpSettings.cFileName);
            if (!File.Exists(catchUpSettingsPath))
            {
                return;
            }

            CatchUpSettings catchUpSettings = CatchUpSettings.Load();
            // The request is deleted before any processing, so a run that throws or stops is not
            // repeated on the next pass.
            File.Delete(catchUpSettingsPath);

            var processData = new ProcessData(ProcessedItem.ItemProcessType.Subsequent, ProcessData.ProcessScopes.FilesWithinDirectories, null, new List<SimpleFileInfo>(), string.Empty)
            {
                ProcessedDate = DateTime.Now,
                RetryManager = retryManager,
                CatchUpSettings = catchUpSettings
            };
            // Keeps only the profiles whose id is listed; a null list removes every profile. With
            // ProfileIDs {2, 5} and profiles 1, 2 and 3, only profile 2 remains.
            processData.AllProfiles.RemoveAll(p => catchUpSettings.ProfileIDs == null || !catchUpSettings.ProfileIDs.Contains(p.General.Id));

            var processor = new Processor(processData);
            var fileExplorer = new FileExplorer(processData);
            fileExplorer.OnValidFileFound += (sender, e) =>
            {
                // The extension test ignores case: "Scan.PDF" is processed and counted, "scan.tif"
                // is neither.
                if (string.Equals(Path.GetExtension(e.FilePath), ".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    fileExplorer.ValidFilesCount++;
                    processor.ProcessFile(e.FilePath);
                }
            };
            // Each PDF is processed inside the event, while the folders are still being searched.
            fileExplorer.CheckForValidFiles();

            PDFInfos.Instance.Flush();
            ProcessFailureManager.Instance.Reset();
            SubgroupTracker.Instance.Reset();

            ProfileStatusses profileStatusses = ProfileStatusses.Load();
            foreach (Profile profile in processData.AllProfiles)
            {
                // Every remaining profile records its caught-up range: the chosen dates when
                // LimitPeriod is set, otherwise the unlimited constants.
                profileStatusses.AddOrUpdateSubsequentlyProcessedDate(profile.General.Id,
                    catchUpSettings.LimitPeriod ? catchUpSettings.DateFrom : ProfileStatus.cUnlimitedCaughtUpFrom,
                    catchUpSettings.LimitPeriod ? catchUpSettings.DateTo : ProfileStatus.cUnlimitedCaughtUpTo);
            }
        }
    }
}
