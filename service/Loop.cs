using System;
using System.Collections.Generic;
using System.Globalization;
using PDFShared;
using PDFShared.Classes;
using PDFShared.Classes._Options;
using PDFShared.Classes._Retry;
using PDFShared.Classes._Service;

namespace PDFService
{
    internal static partial class Program
    {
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

            checkInterval = TimeSpan.FromSeconds(Options.Instance.Processing.CheckInterval);

            IPCData.ExecutionStatus = IPCData.ExecutionStates.StartCheck;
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

            IPCData.ProcessorCurrentCount = files.Count;
            foreach (SimpleFileInfo file in files)
            {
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

                var retryProcessData = new ProcessData(ProcessedItem.ItemProcessType.Retry, retryInfo.InitialError.ProcessScope, retryInfo.Profile, new List<SimpleFileInfo>(), retryInfo.ProfileName)
                {
                    ProcessedDate = DateTime.Now,
                    RetryManager = retryManager
                };
                new Processor(retryProcessData).ProcessFile(retryInfo.CurrentPath);
            }

            PDFInfos.Instance.Flush();
            ProcessFailureManager.Instance.Reset();
            SubgroupTracker.Instance.Reset();

            // Catch-up runs (FileExplorer with ItemProcessType.Subsequent) and the periodic
            // reports (new ReportHelper().SendAutoReports()) join here (issue 9).
        }
    }
}
