/*
 * Runs one kind of file task (rename, move, copy, save attachments, save extract, split, print or
 * send email) for a single PDF against every profile configured for the PDF's folder. ProcessItem
 * picks the matching profiles and their active tasks of this instance's type, then calls RunTask
 * once per task. RunTask checks the profile filter, reads the profile's extraction rules unless
 * printing, and hands the file to FileOperator, PrintOperator or EmailOperator. Each outcome,
 * success or error, goes to ProcessData.AfterTaskFinished. Profile, task and destination travel
 * between calls in the shared TaskObjects instance, which each step overwrites.
 */
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.BasicTypes;
using Patagames.Pdf.Net.Exceptions;
using Patagames.Pdf.Net.Wrappers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.IO.Compression;
using System.Linq;
using PDFShared.Classes._Data; 
using static PDFShared.Classes.TaskSettings;
using File = System.IO.File;
using Patagames.Pdf.Enums;
using PDFShared.Helpers;
using PDFShared.Classes._Service._Task;

namespace PDFShared.Classes._Service._Task {
    public abstract class Task {
        #region Properties

        /// <summary>
        /// Set once by the constructor; it selects the task list read by GetActiveTasks, the
        /// TaskData subclass built by GetTaskDataFromTaskType and the branch taken in RunTask.
        /// </summary>
        protected TaskSettings.Types _taskType;
        /// <summary>
        /// Holds the profiles, their folder paths and the process type, and collects every task
        /// outcome through AfterTaskFinished.
        /// </summary>
        protected ProcessData _processData;

        #endregion Properties

        #region Konstruktoren

        public Task(ProcessData processData, TaskSettings.Types taskType) {
            _processData = processData;
            _taskType = taskType;
        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Profiles are visited in the order ProcessData lists them, so an earlier profile with
        /// StopProcessingAfterApplying can keep later ones from running.
        /// </summary>
        public virtual void ProcessItem(TaskObjects taskObjects) {
            foreach (Profile profile in _processData.Profiles) {
                // In KeepProfiles mode only profiles created no later than the file's process date
                // apply; e.g. a profile created after the file was dated is skipped. In every
                // other mode all profiles are considered.
                if (_processData.ProcessType != ProcessData.ProcessTypes.KeepProfiles || profile.General.CreationTime <= taskObjects.ProcessDate) {
                    // The file's folder must equal one of the profile's paths, compared
                    // case-insensitively under the current culture.
                    if (_processData.ProfilePaths[profile.General.Id].Any(f => f.Equals(taskObjects.FolderPath, StringComparison.CurrentCultureIgnoreCase))) {
                        if (GetShouldBeIgnored(profile)) {
                            _processData.FileWasIgnored = true;
                        }
                        else {
                            // TaskObjects is mutated in place, so RunTask and the operators read
                            // the current profile and task from it rather than from parameters.
                            taskObjects.Profile = profile;

                            foreach (TaskSettings task in GetActiveTasks(profile)) {
                                taskObjects.Task = task;
                                RunTask(taskObjects);
                            }

                            // The stop check runs after all of this profile's tasks, and only
                            // breaks if ProcessData records the file as handled by this profile.
                            if (profile.General.StopProcessingAfterApplying && _processData.GetFileHasBeenProcessedByProfile(profile.General.Id)) {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When originalTaskData is null, a fresh TaskData for the task type is created;
        /// TaskSaveAttachments passes one already filled with the attachment. Returns false on a
        /// filter miss, an extraction failure, no destination or an exception.
        /// </summary>
        protected virtual bool RunTask(TaskObjects taskObjects, TaskData originalTaskData = null) {
            bool success = false;
            try {
                if (originalTaskData == null) {
                    originalTaskData = GetTaskDataFromTaskType();
                }

                // A file rejected by the filter with an empty message is skipped silently; only a
                // non-empty message is reported as an error.
                if (!taskObjects.Profile.Filter.IsValidFile(taskObjects.PDFInfo, taskObjects.Profile.General.PasswordManager, out string msg, out List<Filter.Criteria> criteria)) {
                   
                    if (!string.IsNullOrEmpty(msg)) {
                        originalTaskData.ErrorMessage = msg;
                        originalTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                        _processData.AfterTaskFinished(taskObjects, originalTaskData);
                    }
                    return success;
                }

                // Print does not read the extraction rules, so ExtractionResults keeps whatever
                // value TaskObjects already held.
                if (_taskType != TaskSettings.Types.Print) {
                    if (!TryGetDataExtractionResults(taskObjects, out var allResults, out string errorMsg)) {
                        originalTaskData.ErrorMessage = errorMsg;
                        originalTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                        _processData.AfterTaskFinished(taskObjects, originalTaskData);
                        return false;
                    }

                    taskObjects.ExtractionResults = allResults;
                }

                // All file-producing types share one path: build the storage config, resolve
                // destinations, then let FileOperator do the work.
                if (_taskType.EqualsAny(TaskSettings.Types.Rename, TaskSettings.Types.Move, TaskSettings.Types.Copy, TaskSettings.Types.SaveAttachments, TaskSettings.Types.SaveExtract, TaskSettings.Types.Split)) {
                    // Values missing from the task data fall back to defaults: no attachment name,
                    // format 0 for anything but SaveExtract, split batch 1 and an empty bookmark
                    // title.
                    taskObjects.StorageManagerConfig = new StorageManagerConfig {
                        DataExtractionResults = taskObjects.ExtractionResults,
                        PDFInfo = taskObjects.PDFInfo,
                        ProcessedDate = taskObjects.ProcessDate,
                        AttachmentName = (originalTaskData as IGetAttachmentData)?.AttachmentName,
                        ExtractFileFormat = (ExtractManager.FileFormats)(taskObjects.Task is TaskSettingsSaveExtract task
                                               ? task.ExtractManager.FileFormat
                                               : 0),
                        SplitBatchIndex = (originalTaskData as IGetSplittingData)?.BatchIndex ?? 1,
						SplitBookmarkTitle = (originalTaskData as IGetSplittingData)?.BookmarkTitle ?? ""
                    };
                    // The task settings of these types are cast to IStorageManager; the
                    // destination list is derived from the storage config, e.g. from the
                    // extraction results.
                    var destinations = ((IStorageManager)taskObjects.Task).StorageManager.GetStorageManagers(taskObjects.StorageManagerConfig);
                    // No destination is treated as a pattern not matched and reported once as an
                    // error.
                    if (!destinations.Any()) {
                        originalTaskData.ErrorMessage = SharedGlobalStrings.RegexMusterNichtEnthalten;
                        originalTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                        _processData.AfterTaskFinished(taskObjects, originalTaskData);
                    }
                    else {
                        foreach (StorageManager storageManager in destinations) {
                            taskObjects.StorageManager = storageManager;

                            // Each destination gets its own copy of the task data, so the status
                            // reported for one destination does not carry over into the next.
                            TaskData taskData = originalTaskData.GetCopy();

                            // success is overwritten on every pass, so after the loop it holds the
                            // last destination's result.
                            success = FileOperator.PerformTask(taskObjects, taskData as IGetTaskDestination);
                            _processData.AfterTaskFinished(taskObjects, taskData);
                        }
                    }
                }
                else if (_taskType == TaskSettings.Types.Print) {
                    success = PrintOperator.PerformTask(taskObjects, originalTaskData as TaskDataPrint);
                    _processData.AfterTaskFinished(taskObjects, originalTaskData);
                }
                else if (_taskType == TaskSettings.Types.SendEmail) {
                    // SendEmail also passes the extraction step above, because only Print skips
                    // it.
                    var taskData = originalTaskData as TaskDataSendEmail;
                    success = EmailOperator.PerformTask(taskObjects, taskData);
                    _processData.AfterTaskFinished(taskObjects, originalTaskData);
                }
                
            }
            catch (Exception ex) {
                // Exceptions are only logged; the method then returns whatever success held when
                // the exception was raised.
                ErrorLog.Instance.Add(new ErrorLogItem(ex, ""));
            }
            return success;
        }

        /// <summary>
        /// Yields only the tasks marked Active from the profile's list for this instance's type;
        /// for any other type it returns null.
        /// </summary>
        protected IEnumerable<TaskSettings> GetActiveTasks(Profile profile) {
            switch (_taskType) {
                case TaskSettings.Types.Rename:
                    return profile.Tasks.TasksRename.Where(t => t.Active);

                case TaskSettings.Types.Move:
                    return profile.Tasks.TasksMove.Where(t => t.Active);

                case TaskSettings.Types.Copy:
                    return profile.Tasks.TasksCopy.Where(t => t.Active);

                case TaskSettings.Types.SaveAttachments:
                    return profile.Tasks.TasksSaveAttachments.Where(t => t.Active);

                case TaskSettings.Types.SaveExtract:
                    return profile.Tasks.TasksSaveExtract.Where(t => t.Active);

                case TaskSettings.Types.Print:
                    return profile.Tasks.TasksPrint.Where(t => t.Active);

                case TaskSettings.Types.Split:
                    return profile.Tasks.TasksSplit.Where(t => t.Active);

                case TaskSettings.Types.SendEmail:
                    return profile.Tasks.TasksSendEmail.Where(t => t.Active);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives each task type its own TaskData subclass, so operators and interfaces such as
        /// IGetTaskDestination find the fields they expect; unknown types get a plain TaskData.
        /// </summary>
        private TaskData GetTaskDataFromTaskType() {
            switch (_taskType) {
                case TaskSettings.Types.Rename:
                    return new TaskDataRename();

                case TaskSettings.Types.Copy:
                    return new TaskDataCopy();

                case TaskSettings.Types.Move:
                    return new TaskDataMove();

                case TaskSettings.Types.SaveAttachments:
                    return new TaskDataSaveAttachments();

                case TaskSettings.Types.SaveExtract:
                    return new TaskDataSaveExtract();

                case TaskSettings.Types.Print:
                    return new TaskDataPrint();

                case TaskSettings.Types.Split:
                    return new TaskDataSplit();

                case TaskSettings.Types.SendEmail:
                    return new TaskDataSendEmail();

                default:
                    return new TaskData();
            }
        }

        protected bool GetShouldBeIgnored(Profile profile) {
            return false;
        }

        #endregion Methoden


        /// <summary>
        /// Returns true only when DataReader succeeds. On failure errorMsg carries either the
        /// reader's own message or one built from the first failing rule, and may stay empty.
        /// </summary>
        private static bool TryGetDataExtractionResults(TaskObjects taskObjects, out List<DataExtractionResult> extractionResults, out string errorMsg) {
            var success = false;

            // Only the first match per group is read, and any failed extraction makes the whole
            // read fail.
            DataReaderConfig readerConfig = new DataReaderConfig {
                Rules = taskObjects.Profile.ExtractionRules,
                Path = taskObjects.PDFInfo.CurrentPath.GetFullPath(),
                PasswordManagers = new[] { taskObjects.Profile.General.PasswordManager },
                ReadFirstOfGroupOnly = true,
                AllowFailedExtractions = false
            };

            if (DataReader.TryGetDocumentData(readerConfig, out extractionResults, out errorMsg)) {
                // On success the results are reordered per group before being stored on
                // TaskObjects.
                extractionResults = DataReader.GetExtractionResultsPerGroupSorted(extractionResults);
                success = true;
            }
            else if (string.IsNullOrEmpty(errorMsg)) {
                // A result counts as failed if it has an error message or any verification
                // failure; an error message takes precedence, e.g. "RuleName: message".
                var firstErrorResult = extractionResults.FirstOrDefault(r => !string.IsNullOrEmpty(r.ErrorMessage) ||
                                                                            r.Verification != Verifier.VerificationFailue.None);
                if (firstErrorResult != null) {
                    if (!string.IsNullOrEmpty(firstErrorResult.ErrorMessage)) {
                        errorMsg = firstErrorResult.Rule.General.Name + ": " + firstErrorResult.ErrorMessage;
                    }
                    else {
                        errorMsg = firstErrorResult.Rule.General.Name + ": " +
                                   Verifier.GetVerificationFailureDescription(firstErrorResult.Verification);
                    }
                }
            }

			return success;
		}
	}
}
