/*
 * Records task failures. When a task ends in error, the profile's id is remembered so that later
 * checks refuse that profile. A retry record describing the failure is also either added to the
 * retry in progress or saved as new. The shared Instance keeps the failed-id set across calls
 * until Reset clears it.
 */
using System;
using System.Collections.Generic;
using PDFShared.Classes._Retry;

namespace PDFShared.Classes._Service
{
    public class ProcessFailureManager
    {
        public static readonly ProcessFailureManager Instance = new ProcessFailureManager();

        /// <summary>
        /// Ids of profiles that had at least one errored task. Duplicates collapse, so a single
        /// failure is enough to block the profile.
        /// </summary>
        private HashSet<int> failedProfileIds = new HashSet<int>();

        public void AddProcessStatus(ProcessData processData, TaskObjects taskObjects, TaskData taskData)
        {
            // Only error outcomes are recorded; any other status leaves both the set and the retry
            // storage untouched.
            if(taskData.ProcessStatus != TaskData.TaskProcessStatus.Error)
            {
                return;
            }
            this.failedProfileIds.Add(taskObjects.Profile.General.Id);

            RetryInfo retryInfo = new RetryInfo()
            {
                OriginalPath = taskObjects.PDFInfo.OriginalPath.GetFullPath(),
                CurrentPath = taskObjects.PDFInfo.CurrentPath.GetFullPath(),
                Profile = taskObjects.Profile,
                ProfileId = taskObjects.Profile.General.Id,
                ProfileName = taskObjects.Profile.General.Name,
                InitialError = new RetryInfo.ErrorInfo()
                {
                    PDFInfoId = processData.PDFInfo.Id,
                    TaskType = taskObjects.Task.GetType(),
                    ProcessScope = processData.ProcessScope,
                    TaskName = TaskSettings.GetTaskTypeAsString(taskObjects.Task.GetType()),
                    TimeStamp = DateTime.UtcNow,
                    LocalDateTime = DateTime.Now,
                    ErrorMessage = taskData.ErrorMessage,
                }
            };
            // In a retry run, only the error details are added to the retry info already in
            // progress. Otherwise the full record is saved as new, using a fresh RetryManager when
            // processData has none.
            if(processData.ProcessType == ProcessedItem.ItemProcessType.Retry)
            {
                processData.RetryManager.AddErrorInfoToCurrentRetryInfo(retryInfo.InitialError);
            }
            else
            {
                (processData.RetryManager ?? new RetryManager()).SaveNewRetryInfo(retryInfo);
            }
        }

        /// <summary>
        /// True until an errored task adds this profile's id, and true again after Reset.
        /// </summary>
        public bool GetCanApplyProfile(Profile profile)
        {
            return !this.failedProfileIds.Contains(profile.General.Id);
        }

        /// <summary>
        /// Clears only the blocked profile ids; retry records already saved are not affected.
        /// </summary>
        public void Reset() 
        {
            this.failedProfileIds.Clear();
        }
    }
}
