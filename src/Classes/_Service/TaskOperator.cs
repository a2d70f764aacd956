/*
 * Runs one kind of profile task, fixed when the operator is built, on a single file for every
 * profile in scope. The public PerformTask first filters profiles by failure state, creation time
 * for subsequent runs and watched folder. It then hands each active task of that kind to the
 * protected PerformTask. That overload checks the profile's filter, clears stale retry info, gets
 * data extraction results and dispatches to the file, print, email, delete, protection or template
 * operator. One TaskObjects instance is shared and mutated along the way: Profile, Task,
 * ExtractionResults, StorageManagerConfig and StorageManager are set in that order before the
 * operators read them.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using PDFShared.Classes._Data;
using PDFShared.Classes._ProcessingDetails;
using static PDFShared.Classes.FileHelper;
using static PDFShared.Classes.TaskSettings;

#endregion

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// InternalProcess some profile tasks taking in count the workingFilePath and profile scope
    /// </summary>
    public abstract class TaskOperator
    {
        /// <summary>
        /// Managers all of the objects that are needed by the task to process a file
        /// </summary>
        protected ProcessData processData;

        /// <summary>
        /// The task kind this operator handles; it picks the profile task list in GetTasks, the
        /// TaskData type created in GetTaskDataByTaskSettingsType and the operator branch in the
        /// protected PerformTask.
        /// </summary>
        protected Types ExecutingTask;

        /// <summary>
        /// Both values are stored as given; executingTask drives all later dispatch, so it must
        /// match the kind the derived class is meant to run.
        /// </summary>
        public TaskOperator(ProcessData processData, TaskSettings.Types executingTask)
        {
            this.processData = processData;

            ExecutingTask = executingTask;
        }

        /// <summary>
        /// ExecutingTask the enum value for the task being performed by the derived class.
        /// </summary>
        /// <returns></returns>
        public TaskSettings.Types GetExecutingTask()
        {
            return ExecutingTask;
        }

        /// <summary>
        /// InternalProcess a task based on the profile's settings and the start of change time. for the specified file.
        /// </summary>
        /// <param name="taskObjects">Objects that contain all of the information needed to process a file.</param>
        public virtual void PerformTask(TaskObjects taskObjects)
        {
            // Read once up front because the loop overwrites taskObjects.Profile and Task, while
            // the folder and date stay the same for every profile.
            var processedFolderPath = taskObjects.FolderPath;
            var processedDate = taskObjects.ProcessDate;

            // Where is lazy, so the failure manager is asked about each profile only when the loop
            // reaches it.
            var profiles = processData.GetProfilesInScope()
                .Where(profile => ProcessFailureManager.Instance.GetCanApplyProfile(profile));

            foreach (var profile in profiles)
            {
                // might need to stop profile if file was not created after the current time
                // but this condition should only be applied to files, not folders
                if (processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent &&
                    profile.General.CreationTime > processedDate)
                {
                    // For a subsequent run, a profile created after the process date is passed
                    // over; e.g. a profile created at 10:05 is skipped for a file processed at
                    // 10:00.
                    continue;
                }

                // The profile runs only if one of its watched paths equals the file's folder,
                // compared case-insensitively with the current culture, so "C:\In" matches
                // "c:\in".
                if (!processData.ProfilePaths[profile.General.Id].Any(folderPath =>
                    folderPath.Equals(processedFolderPath, StringComparison.CurrentCultureIgnoreCase)))
                {
                    continue;
                }

                if (ShouldSkipProfile(profile))
                {
                    // Marks the file as ignored on the shared process data and moves on without
                    // running any of this profile's tasks.
                    processData.FileWasIgnored = true;
                    continue;
                }

                // Set once per profile; the inner loop only swaps the task, so each task call sees
                // the same profile.
                taskObjects.Profile = profile;

                foreach (var task in GetTasks(profile))
                {
                    taskObjects.Task = task;

                    // Passing null makes the overload create a fresh TaskData for every task; the
                    // returned success flag is not used here.
                    PerformTask(taskObjects, taskData: null);
                }

                // Later profiles are skipped only when this profile both processed the file and
                // has a processed item with Success status, so a profile whose tasks all failed
                // still lets the next profiles run.
                if (profile.General.StopProcessingAfterApplying)
                {
                    if (processData.GetFileHasBeenProcessedByProfile(profile.General.Id) &&
                        processData.GetCurrentProcessedItemsAsList().Any(x => x.ProfileId == profile.General.Id &&
                            x.GetProcessStatus() == TaskData.TaskProcessStatus.Success))
                    {
                        // Returns from the whole method, ending the profile loop, not just this
                        // profile's iteration.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Performs the current task of the profile for the file, creating the task data when none is given.
        /// </summary>
        /// <param name="taskObjects"></param>
        /// <param name="taskData"></param>
        /// <returns></returns>
        protected virtual bool PerformTask(TaskObjects taskObjects, TaskData taskData)
        {
            // Stays false on a filter rejection, an extraction failure or an exception thrown
            // before any operator returns.
            var success = false;

            try
            {
                // Callers may pass existing task data; the public overload always passes null.
                if (taskData == null)
                {
                    taskData = GetTaskDataByTaskSettingsType();
                }

                // A rejection with no error message just means the file does not match, so the
                // profile is recorded for subsequent operations and nothing is logged as started.
                // A rejection with a message is recorded as a started task and then reported as an
                // error.
                if (!taskObjects.Profile.Filter.IsValidFile(taskObjects.PDFInfo, out var errorMessage, out List<Filter.Criteria> publicFilters))
                {
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        processData.AddToProfilesWithSubsequentOperations(taskObjects.Profile);
                    }
                    else
                    {
                        // The starting entry is added before the error is set, the same order a
                        // normal run uses further down.
                        ProcessingFileInfos.Instance.AddStartingTaskInfo(taskObjects.PDFInfo.OriginalPath.GetFullPath(), taskObjects.Profile, taskData, taskObjects.ProcessDate);
                        taskData.ErrorMessage = errorMessage;
                        taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                        processData.AfterTaskFinished(taskObjects, taskData);
                    }

                    return success;
                }

                // Stored retry info is deleted only on a run that is neither a retry nor
                // secondary. The dictionary entry is removed only when the file delete succeeds,
                // so a failed delete leaves the entry in place.
                if (processData.ProcessType != ProcessedItem.ItemProcessType.Retry &&
                    processData.ProcessScope != ProcessData.ProcessScopes.Secondary &&
                    processData.RetryInfoFilePathByProfileId.ContainsKey(taskObjects.Profile.General.Id))
                {
                    // need to delete retry info since might be reading stale data
                    if (FileHelper.TryDeleteFile(processData.RetryInfoFilePathByProfileId[taskObjects.Profile.General.Id]))
                    {
                        processData.RetryInfoFilePathByProfileId.Remove(taskObjects.Profile.General.Id);
                    }
                }

                // Only files that passed the filter reach this start entry.
                ProcessingFileInfos.Instance.AddStartingTaskInfo(taskObjects.PDFInfo.OriginalPath.GetFullPath(), taskObjects.Profile, taskData, taskObjects.ProcessDate);

                // An extraction failure is reported as an error and ends the task before any
                // operator runs.
                if (!taskObjects.DataExtractionManager.TryGetDataExtractionResults(taskObjects.Profile, taskObjects.PDFInfo, out var extractionResults, out var dataExtractionError))
                {
                    taskData.ErrorMessage = dataExtractionError;
                    taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                    processData.AfterTaskFinished(taskObjects, taskData);

                    return false;
                }

                // Kept on the shared objects so the storage config below and the operators can
                // read the results.
                taskObjects.ExtractionResults = extractionResults;

                // These kinds write output files and go through storage managers, one per
                // destination.
                if (new[]
                {
                        Types.Rename, Types.Move, Types.Copy, Types.OCR, Types.SaveAttachments, Types.SaveExtract,
                        Types.Merge, Types.Split, Types.UseTemplate
                }.Contains(ExecutingTask))
                {
                    // Built from the task data: the attachment name comes only from
                    // IGetAttachmentData, the extract format from a SaveExtract task or else the
                    // enum default, and the split index and bookmark title fall back to 1 and
                    // empty for non-splitting data.
                    taskObjects.StorageManagerConfig = new StorageManagerConfig()
                    {
                        DataExtractionResults = taskObjects.ExtractionResults,
                        PDFInfo = taskObjects.PDFInfo,
                        AttachmentName = (taskData as IGetAttachmentData)?.AttachmentName,
                        ProcessedDate = taskObjects.ProcessDate,
                        ExtractFileFormat =
                            (taskObjects.Task as TaskSettingsSaveExtract)?.ExtractManager.FileFormat ??
                            default(ExtractManager.FileFormats),
                        SplitBatchIndex = (taskData as IGetSplittingData)?.BatchIndex ?? 1,
                        SplitBookmarkTitle = (taskData as IGetSplittingData)?.BookmarkTitle ?? string.Empty
                    };

                    // An empty result means no destination path could be produced, which is
                    // reported as an error below.
                    var storageManagers = ((IStorageManager)taskObjects.Task).StorageManager.GetStorageManagers(taskObjects.StorageManagerConfig);

                    if (!storageManagers.Any())
                    {
                        taskData.ErrorMessage = "Failed to generate destination file path";
                        taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                        processData.AfterTaskFinished(taskObjects, taskData);

                        return false;
                    }

                    foreach (var storageManager in storageManagers)
                    {
                        taskObjects.StorageManager = storageManager;

                        // Each destination works on its own copy, so two destinations give two
                        // separate reports through AfterTaskFinished and neither alters the
                        // original task data.
                        TaskData deepCopyOfTaskData = (TaskData)taskData.GetCopy();

                        // success is overwritten on every pass, so the method returns the result
                        // of the last destination.
                        success = FileOperator.PerformTask(taskObjects, deepCopyOfTaskData as IGetTaskDestination);
                        
                        processData.AfterTaskFinished(taskObjects, deepCopyOfTaskData);
                        
                        // For splitting, the copy's status and destination are written back to the
                        // original, so after the loop taskData holds the values from the last
                        // destination.
                        if (taskData is TaskDataSplit completeSplittingInfo
                            && deepCopyOfTaskData is TaskDataSplit copySplitInfo)
                        {
                            completeSplittingInfo.ProcessStatus = copySplitInfo.ProcessStatus;
                            completeSplittingInfo.Destination = copySplitInfo.Destination;
                        }
                    }
                }
                else if (ExecutingTask == Types.Print)
                {
                    // The single-output kinds below make one operator call and report once with
                    // the original task data; each as-cast yields null if the task data is of
                    // another type.
                    success = PrintOperator.PerformTask(taskObjects, taskData as TaskDataPrint);
                    processData.AfterTaskFinished(taskObjects, taskData);
                }
                else if (ExecutingTask == Types.SendEmail)
                {
                    var emailSetting = taskData as TaskDataSendEmail;

                    success = EmailOperator.PerformTask(taskObjects, emailSetting);
                    processData.AfterTaskFinished(taskObjects, taskData);
                }
                else if (ExecutingTask == Types.Delete)
                {
                    var deleteSetting = taskData as TaskDataDelete;

                    success = DeleteOperator.PerformTask(taskObjects, deleteSetting);
                    processData.AfterTaskFinished(taskObjects, taskData);
                }
                else if (ExecutingTask == Types.ChangeFileProtection)
                {
                    var changeFileProtectionSetting = taskData as TaskDataChangeFileProtection;

                    success = FileProtectionOperator.PerformTask(taskObjects, changeFileProtectionSetting);
                    processData.AfterTaskFinished(taskObjects, taskData);
                }
                else if (ExecutingTask == Types.UseTemplate)
                {
                    var useTemplateSetting = taskData as TaskDataUseTemplate;

                    success = TemplateOperator.PerformTask(taskObjects, useTemplateSetting);
                    processData.AfterTaskFinished(taskObjects, taskData);
                }
            }

            catch (Exception e)
            {
                // Any exception is logged and swallowed; success keeps the value it had when the
                // throw happened, which can be true if an earlier destination succeeded.
                ErrorLog.Instance.Add(new ErrorLogItem(e));
            }

            return success;
        }

        /// <summary>
        /// Get the tasks from a profile based on the task type that this task operator is set up for.
        /// </summary>
        /// <param name="profile">The profile object to get the tasks from</param>
        /// <returns>A Enumerable of a base TaskSetting (TaskSettingsRename, TaskSettingsMove, etc)</returns>
        protected IEnumerable<TaskSettings> GetTasks(Profile profile)
        {
            // Returns only active tasks, filtered lazily, for the kind this operator runs; a kind
            // not listed returns null.
            switch (ExecutingTask)
            {
                case Types.Rename:
                    return profile.Tasks.TasksRename.Where(x => x.Active);
                case Types.Move:
                    return profile.Tasks.TasksMove.Where(x => x.Active);
                case Types.Copy:
                    return profile.Tasks.TasksCopy.Where(x => x.Active);
                case Types.OCR:
                    return profile.Tasks.TasksOCR.Where(x => x.Active);
                case Types.SaveAttachments:
                    return profile.Tasks.TasksSaveAttachments.Where(x => x.Active);
                case TaskSettings.Types.SaveExtract:
                    return profile.Tasks.TasksSaveExtract.Where(x => x.Active);
                case Types.Print:
                    return profile.Tasks.TasksPrint.Where(x => x.Active);
                case TaskSettings.Types.Merge:
                    return profile.Tasks.TasksMerge.Where(x => x.Active);
                case TaskSettings.Types.Split:
                    return profile.Tasks.TasksSplit.Where(x => x.Active);
                case TaskSettings.Types.SendEmail:
                    return profile.Tasks.TasksSendEmail.Where(x => x.Active);
                case TaskSettings.Types.Delete:
                    return profile.Tasks.TasksDelete.Where(x => x.Active);
                case TaskSettings.Types.ChangeFileProtection:
                    return profile.Tasks.TasksChangeFileProtection.Where(x => x.Active);
                case TaskSettings.Types.UseTemplate:
                    return profile.Tasks.TasksUseTemplate.Where(x => x.Active);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates empty task data matching the task kind; an unlisted kind gets a plain TaskData,
        /// for which the as-casts in the operator branches give null.
        /// </summary>
        TaskData GetTaskDataByTaskSettingsType()
        {
            switch (ExecutingTask)
            {
                case Types.Rename:
                    return new TaskDataRename();
                case Types.Move:
                    return new TaskDataMove();
                case Types.Copy:
                    return new TaskDataCopy();
                case Types.OCR:
                    return new TaskDataOCR();
                case Types.SaveAttachments:
                    return new TaskDataSaveAttachments();
                case Types.SaveExtract:
                    return new TaskDataSaveExtract();
                case Types.Print:
                    return new TaskDataPrint();
                case Types.Merge:
                    return new TaskDataMerge();
                case Types.Split:
                    return new TaskDataSplit();
                case Types.SendEmail:
                    return new TaskDataSendEmail();
                case Types.Delete:
                    return new TaskDataDelete();
                case Types.ChangeFileProtection:
                    return new TaskDataChangeFileProtection();
                case Types.UseTemplate:
                    return new TaskDataUseTemplate();
                default:
                    return new TaskData();
            }
        }

        /// <summary>
        /// Returns false for every profile as written, so no profile is marked as ignored through
        /// this check.
        /// </summary>
        protected bool ShouldSkipProfile(Profile profile)
        {
            return false;
        }
    }
}
