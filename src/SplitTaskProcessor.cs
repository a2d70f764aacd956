/*
 * Splits the current PDF for each in-scope profile that has an active split task, can still be
 * applied and watches the file's folder. For each such profile, the filter decides whether the
 * file is split, an error is recorded, or the profile is only queued for subsequent operations.
 * Each split part becomes its own task result through PerformTask. When a task targets parent
 * folders after completion, successful destinations are collected and a follow-up execution runs
 * only if every part succeeded.
 */
using System;
using System.Linq;
using PDFShared.Classes;
using PDFShared.Classes._Service;

sealed class SplitTaskProcessor : TaskOperator
{
    public SplitTaskProcessor(ProcessData processData) : base(processData, TaskSettings.Types.Split) { }

    public override void PerformTask(TaskObjects taskObjects)
    {
        var pageSplitter = new PDFShared.SplitDocument(processData);

        foreach (var pi in processData.GetProfilesInScope()
            .Where(x => x.Tasks.TasksSplit.Any(y => y.Active))
            .Where(pi => PDFShared.Classes._Service.ProcessFailureManager.Instance.GetCanApplyProfile(pi)))
        {
            // On a subsequent run, profiles created after the task's process date are skipped.
            if (processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent && pi.General.CreationTime > taskObjects.ProcessDate) continue;

            // A profile applies only if its configured folders include the file's folder, compared
            // case-insensitively under the current culture.
            if (!processData.ProfilePaths[pi.General.Id].Any(sFolder =>
                    sFolder.Equals(taskObjects.FolderPath, StringComparison.CurrentCultureIgnoreCase)))
                continue;

            if (ShouldSkipProfile(pi))
            {
                // A skipped profile marks the file as ignored, and the loop moves on to the next
                // profile.
                processData.FileWasIgnored = true;
                continue;
            }

            string error;
            taskObjects.Profile = pi;

            // A rejection without an error message still registers the profile for subsequent
            // operations; a rejection with an error is reported for each split task below.
            if (!taskObjects.Profile.Filter.IsValidFile(taskObjects.PDFInfo, out error, out _) && string.IsNullOrEmpty(error))
            {
                processData.AddToProfilesWithSubsequentOperations(taskObjects.Profile);
                continue;
            }

            foreach (var pt in pi.Tasks.TasksSplit.Where(x => x.Active))
            {
                var executionManager = new ExecutionManagerForSplitting(pi, pt.ExecutionManager);
                bool allSucceeded = true;

                taskObjects.Task = pt;

                // PerformTask records the filter's error for this task, and the file is not split.
                if (!string.IsNullOrEmpty(error))
                {
                    PerformTask(taskObjects, new TaskDataSplit());
                    continue;
                }

                // The splitter runs once for each active task and returns batches as index,
                // bookmark title and content tuples.
                var splits = pageSplitter.Process(taskObjects, out string splitError);

                if (!string.IsNullOrEmpty(splitError))
                {
                    var taskData = new TaskDataSplit() { ProcessStatus = TaskData.TaskProcessStatus.Error, ErrorMessage = splitError};
                    processData.AfterTaskFinished(taskObjects, taskData);
                    // A splitting error is reported once and ends the remaining split tasks of
                    // this profile; later profiles are still tried.
                    break;
                }

                foreach (var (batchIndex, bookmarkTitle, content) in splits)
                {
                    var taskData = new TaskDataSplit
                    {
                        BatchIndex = batchIndex,
                        BookmarkTitle = bookmarkTitle,
                        Content = content
                    };

                    PerformTask(taskObjects, taskData);

                    if (pt.ExecutionManager.SplittingOption == ExecutionManager.SplittingOptions.TargetParentFoldersAfterCompletion)
                    {
                        if (taskData.ProcessStatus == TaskData.TaskProcessStatus.Success)
                            executionManager.AddPath(taskData.Destination);
                        else
                            allSucceeded = false;
                    }
                }

                // With no split parts at all, allSucceeded stays true, so the follow-up still runs
                // with no collected paths.
                if (pt.ExecutionManager.SplittingOption == ExecutionManager.SplittingOptions
                            .TargetParentFoldersAfterCompletion &
                    allSucceeded)
                    executionManager.SubsequentlyRunExecutionManager(processData, taskObjects);
            }

            // Stops at the first profile set to stop after applying once this file has been
            // processed by it.
            if (pi.General.StopProcessingAfterApplying && processData.GetFileHasBeenProcessedByProfile(pi.General.Id)) break;
        }
    }
}
