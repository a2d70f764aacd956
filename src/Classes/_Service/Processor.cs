/*
 * Processes one file of a run. It skips files a file group has already claimed, reads the file's
 * info, keeps only in-period files on catch-up runs, and gives the info a new id in the shared
 * ProcessData. It then applies the file-group profiles and runs every task runner, in a fixed
 * order, on one TaskObjects. The processed items the tasks recorded then decide the outcome. None
 * means no text or no match, handled by notifications and moves; otherwise each profile is
 * notified and files causing errors are moved. Retry bookkeeping and storing in PDFInfos come
 * last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PDFShared.Classes._Options;
using PDFShared.Classes._Service._Task;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Processes one file after the other for a run: reads the file, applies the file groups, runs
    /// each task type's runner and stores what was done in PDFInfos.
    /// </summary>
    public class Processor
    {
        /// <summary>
        /// Shared with every task runner; ProcessFile clears its file-specific state at the start
        /// of each file.
        /// </summary>
        private ProcessData processData;

        /// <summary>
        /// One runner per task type, in the order the RetryManager assumes when it decides which
        /// tasks of a retried file already succeeded.
        /// </summary>
        private List<TaskOperator> taskOperators;

        public Processor(ProcessData processData)
        {
            this.processData = processData;

            // All runners share the same ProcessData, so the processed items recorded while tasks
            // finish are visible here after the loop.
            taskOperators = new List<TaskOperator>()
            {
                new TaskChangeFileProtection(processData),
                new TaskPrint(processData),
                new TaskRename(processData),
                new TaskCopy(processData),
                new TaskOCR(processData),
                new TaskSendEmail(processData),
                new _Task.Tasks.TaskSaveAttachments(processData),
                new TaskSaveExtract(processData),
                new MergeTaskProcessor(processData),
                new SplitTaskProcessor(processData),
                new TaskMove(processData),
                new UseTemplateTask(processData),
                new TaskDelete(processData)
            };
        }

        public void ProcessFile(string path)
        {
            // Cleared first so that processed items or ignored flags from the previous file are
            // not counted for this one.
            processData.ResetFileSpecificObjects();

            // Files a file group of this run has already taken are not processed again.
            if (processData.KnownPrimarySubgroupFiles.Contains(path)
                || (processData.ProcessScope != ProcessData.ProcessScopes.Secondary && SubgroupTracker.Instance.GetProcessedFileBelongsToSubgroup(SubgroupInfo.Ordinalities.Secondary, path)))
            {
                // Runs whose scope is not Secondary leave files of secondary subgroups alone.
                return;
            }

            var pdfInfoReader = new PDFInfoReader(path, processData);

            if (!pdfInfoReader.TryGetPDFInfoFromFile(out PDFInfo pdfInfo))
            {
                // An unreadable file is handed back to the reader to deal with, and no task runs
                // for it.
                pdfInfoReader.HandleInvalidPDFInfo();
                return;
            }

            // A catch-up run takes only the files of its period.
            if (processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent && !processData.CatchUpSettings.GetIsValidDate(pdfInfo))
            {
                // Catch-up runs need CatchUpSettings set, since it is used here without a null
                // check.
                return;
            }

            // The id is set before the file groups and tasks run, because new processed items copy
            // PDFInfo.Id.
            pdfInfo = PDFInfos.Instance.GetPDFInfoWithNewId(pdfInfo);
            processData.PDFInfo = pdfInfo;

            // A nested run has no file-group profiles, so it skips this step.
            if (processData.GetProfilesWithAFileGroup().Any())
            {
                // A postponed group leaves the file unknown, so the next pass takes it up again.
                if (FileGroupManager.TryApplyProfilesWithAFileGroup(processData, pdfInfo, out _) == FileGroupManager.GroupingStatus.Postponed
                    || processData.KnownPrimarySubgroupFiles.Contains(path))
                {
                    // This also stops when applying the groups has added this path to the known
                    // primary subgroup files, because the group has processed it.
                    return;
                }
            }

            var taskObjects = new TaskObjects();
            taskObjects.ResetItemSpecificObjects();
            taskObjects.PDFInfo = pdfInfo;
            taskObjects.FolderPath = pdfInfo.CurrentPath.FolderPath;
            taskObjects.ProcessDate = processData.ProcessedDate;
            taskObjects.ProcessType = processData.ProcessType;
            // The run's subgroup list is shared, not copied, so tasks see what the file groups
            // set.
            taskObjects.SubgroupInfos = processData.SubgroupInfos;

            OptionsProcessing processingOptions = Options.Instance.Processing;
            // The text is read only when one of the two options needs it, and a failed read counts
            // as having text.
            bool hasNoText = (processingOptions.IgnoreFilesWithoutText || processingOptions.MoveFilesWithoutText)
                && PDFDataProvider.Instance.TryGetDocumentText(path, out string documentText, out _)
                && string.IsNullOrWhiteSpace(documentText);

            // With only MoveFilesWithoutText set, the tasks still run, and the file is moved below
            // only if no profile recorded an item.
            if (!(hasNoText && processingOptions.IgnoreFilesWithoutText))
            {
                foreach (TaskOperator taskOperator in taskOperators)
                {
                    // Regular and catch-up runs run every runner; a retry asks the RetryManager
                    // whether each task should run again in this scope.
                    if (processData.ProcessType != ProcessedItem.ItemProcessType.Retry
                        || processData.RetryManager.GetShouldExecuteTask(taskOperator.GetExecutingTask(), processData.ProcessScope))
                    {
                        taskOperator.PerformTask(taskObjects);
                    }
                }
            }

            // Holds the items recorded through ProcessData while the tasks ran, one per profile.
            List<ProcessedItem> processedItems = processData.GetCurrentProcessedItemsAsList();

            // An ignored file gets no record of its own.
            if (!processedItems.Any() && !processData.FileWasIgnored)
            {
                // No profile applied: the file is recorded once, without a profile.
                var processedItem = new ProcessedItem()
                {
                    ProcessType = processData.ProcessType,
                    ProcessedDate = processData.ProcessedDate,
                    PDFInfoId = pdfInfo.Id,
                    HasNoText = hasNoText,
                    IsNoMatch = !hasNoText
                };
                // GetCurrentProcessedItemsAsList returns a new list, so this addition does not
                // reach ProcessData.
                processedItems.Add(processedItem);

                bool hasMovedFile = false;
                if (hasNoText)
                {
                    // This notification comes from the processing options, so it carries no
                    // profile name.
                    if (processingOptions.SendFilesWithoutText && GetSendsNotifications())
                    {
                        processedItem.AddTaskData(Notification.Notify(TaskDataNotify.NotificationTypes.NoText, processingOptions.RecipientsOnFilesWithoutText, string.Empty, pdfInfo, null, true));
                    }

                    if (processingOptions.MoveFilesWithoutText)
                    {
                        // Move errors are recorded in this item.
                        FileHelper.MoveFileReportErrors(pdfInfo.CurrentPath.GetFullPath(), processingOptions.PathForFilesWithoutText, processedItem, pdfInfo, out hasMovedFile, out _);
                    }
                }
                else
                {
                    foreach (Profile profile in processData.ProfilesWithSubsequentOperations)
                    {
                        Notify(processedItem, TaskDataNotify.NotificationTypes.NoMatch, profile);
                    }

                    // The profiles' no-match actions may already move the file; the options folder
                    // is used only when they did not.
                    SubsequentOperationsProcessor.ApplyActionsOnNoMatch(processData, processedItem, out hasMovedFile, out _);

                    if (!hasMovedFile && processingOptions.MoveFilesNotMatchingFilterCriteria)
                    {
                        FileHelper.MoveFileReportErrors(pdfInfo.CurrentPath.GetFullPath(), processingOptions.PathForFilesNotMatchingFilterCriteria, processedItem, pdfInfo, out hasMovedFile, out _);
                    }
                }
            }
            else
            {
                // On a retry pass an error means the task is tried again.
                foreach (ProcessedItem processedItem in processedItems)
                {
                    TaskData.TaskProcessStatus processStatus = processedItem.GetProcessStatus();
                    // Success maps to Success; Error maps to Retry on a retry pass and to Error
                    // otherwise; any other status maps to None.
                    Notify(processedItem, processStatus == TaskData.TaskProcessStatus.Success ? TaskDataNotify.NotificationTypes.Success
                        : processStatus != TaskData.TaskProcessStatus.Error ? TaskDataNotify.NotificationTypes.None
                        : processData.ProcessType == ProcessedItem.ItemProcessType.Retry ? TaskDataNotify.NotificationTypes.Retry
                        : TaskDataNotify.NotificationTypes.Error, processData.AllProfiles.FirstOrDefault(p => p.General.Id == processedItem.ProfileId));
                }

                // The first profile that moves files causing errors takes the file, else the
                // processing options' folder for files causing errors.
                bool hasMovedFile = false;
                foreach (ProcessedItem processedItem in processedItems.Where(x => x.GetProcessStatus() == TaskData.TaskProcessStatus.Error))
                {
                    // hasMovedFile is overwritten on each pass, so after the loop it tells whether
                    // the last profile tried moved the file.
                    SubsequentOperationsProcessor.ApplyActionsOnError(processData, processedItem, out hasMovedFile, out _);

                    if (hasMovedFile)
                    {
                        break;
                    }
                }

                // The first failed item records the fallback move and its errors.
                ProcessedItem errorItem = processedItems.FirstOrDefault(x => x.GetProcessStatus() == TaskData.TaskProcessStatus.Error);
                if (!hasMovedFile && errorItem != null && processingOptions.MoveFilesCausingErrors)
                {
                    FileHelper.MoveFileReportErrors(pdfInfo.CurrentPath.GetFullPath(), processingOptions.PathForFilesCausingErrors, errorItem, pdfInfo, out hasMovedFile, out _);
                }
            }

            if (processData.ProcessType == ProcessedItem.ItemProcessType.Retry)
            {
                if (processedItems.Any(x => x.GetProcessStatus() == TaskData.TaskProcessStatus.Error))
                {
                    // While errors remain, every item is marked with whether this was the last try
                    // for the current retry info.
                    bool isLastRetry = processData.RetryManager.GetIsLastTryOfCurrentRetryInfo();
                    processedItems.ForEach(x => x.IsLastRetry = isLastRetry);
                }
                else
                {
                    // A retry without errors drops its retry info, so the file is not retried
                    // again.
                    processData.RetryManager.RemoveCurrentRetryInfoAfterSuccess();
                }
            }

            // Appended only after every notification and move, so the stored items include that
            // task data.
            pdfInfo.ProcessedItems.AddRange(processedItems);
            PDFInfos.Instance.AddOrUpdate(pdfInfo, processData.ProcessType == ProcessedItem.ItemProcessType.Regular);
        }

        /// <summary>
        /// A catch-up run notifies only when its settings ask for it.
        /// </summary>
        private bool GetSendsNotifications()
        {
            // On a catch-up run, a null CatchUpSettings means no notifications are sent.
            return processData.ProcessType != ProcessedItem.ItemProcessType.Subsequent || processData.CatchUpSettings?.SendNotifications == true;
        }

        /// <summary>
        /// Sends the profile's notification of this outcome, if it has one, and records it in the
        /// processed item.
        /// </summary>
        private void Notify(ProcessedItem processedItem, TaskDataNotify.NotificationTypes notificationType, Profile profile)
        {
            if (profile != null && profile.Notification.GetIsActive(notificationType) && GetSendsNotifications())
            {
                // The message joins the non-empty error messages of the item's task data, one per
                // line.
                processedItem.AddTaskData(Notification.Notify(notificationType, profile.Notification.Recipients, profile.General.Name, processData.PDFInfo,
                    string.Join(Environment.NewLine, processedItem.GetTaskDataListJoined(false).Select(x => x.ErrorMessage).Where(x => !string.IsNullOrEmpty(x))), false));
            }
        }
    }
}
