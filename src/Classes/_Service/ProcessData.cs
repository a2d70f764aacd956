using System;
using System.Collections.Generic;
using System.Linq;
using PDFShared.Classes._ProcessingDetails;
using PDFShared.Classes._Retry;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Holds the state of one processing run: the profiles in scope with their folder paths, the
    /// file being processed and the processed item each profile records for it.
    /// </summary>
    public class ProcessData
    {
        /// <summary>
        /// FilesWithinDirectories, PrimaryIndividually and PrimarySubgroup are the names the
        /// processing code sets; the retry code reads the same scopes as All and Primary.
        /// </summary>
        public enum ProcessScopes
        {
            None,
            All,
            Primary,
            Secondary,
            FilesWithinDirectories = All,
            PrimaryIndividually = Primary,
            PrimarySubgroup = Primary
        }

        private readonly Profile _profile;
        private Dictionary<int, ProcessedItem> _processedItemsByProfileId = new Dictionary<int, ProcessedItem>();
        private HashSet<int> _profileIdsThatProcessedTheFile = new HashSet<int>();

        /// <summary>
        /// Without a profile the run covers every active profile; with one (a file group's nested
        /// run or a retry) it covers that profile alone.
        /// </summary>
        public ProcessData(ProcessedItem.ItemProcessType processType, ProcessScopes processScope, Profile profile, List<SimpleFileInfo> files, string profileName)
        {
            ProcessType = processType;
            ProcessScope = processScope;
            _profile = profile;

            if (profile != null)
            {
                AllProfiles = new List<Profile>() { profile };
            }
            else
            {
                AllProfiles = Profiles.Load().List.Where(p => p.General.Active).ToList();
                Watcher.ReplaceEnvironmentVariablesInMonitoredFolderPaths(AllProfiles);
            }

            ProfilePaths = AllProfiles.ToDictionary(p => p.General.Id, p => SubFolderHelper.GetFolderPaths(new List<Profile>() { p }));
        }

        public ProcessedItem.ItemProcessType ProcessType { get; set; }

        public ProcessScopes ProcessScope { get; set; }

        public DateTime ProcessedDate { get; set; } = DateTime.Now;

        public PDFInfo PDFInfo { get; set; }

        public List<Profile> AllProfiles { get; }

        public Dictionary<int, List<string>> ProfilePaths { get; }

        public List<Profile> ProfilesWithSubsequentOperations { get; } = new List<Profile>();

        public bool FileWasIgnored { get; set; }

        public RetryManager RetryManager { get; set; }

        public Dictionary<int, string> RetryInfoFilePathByProfileId { get; } = new Dictionary<int, string>();

        public List<SubgroupInfo> SubgroupInfos { get; set; } = new List<SubgroupInfo>();

        public HashSet<string> KnownPrimarySubgroupFiles { get; } = new HashSet<string>();

        public CatchUpSettings CatchUpSettings { get; set; }

        /// <summary>
        /// The licence state; no code validates a licence, so it stays false.
        /// </summary>
        public bool Valid { get; }

        /// <summary>
        /// Profiles with a file group are applied through the FileGroupManager, so only the others
        /// run directly; a nested run applies its one profile.
        /// </summary>
        public IEnumerable<Profile> GetProfilesInScope()
        {
            return _profile != null ? AllProfiles : AllProfiles.Where(p => !p.FileGroup.GetHasSubgroups());
        }

        public IEnumerable<Profile> GetProfilesWithAFileGroup()
        {
            return _profile != null ? Enumerable.Empty<Profile>() : AllProfiles.Where(p => p.FileGroup.GetHasSubgroups());
        }

        public IEnumerable<Profile> GetProfilesForReadingInFiles()
        {
            return AllProfiles;
        }

        public void AddToProfilesWithSubsequentOperations(Profile profile)
        {
            if (!ProfilesWithSubsequentOperations.Contains(profile))
            {
                ProfilesWithSubsequentOperations.Add(profile);
            }
        }

        public bool GetFileHasBeenProcessedByProfile(int profileId)
        {
            return _profileIdsThatProcessedTheFile.Contains(profileId);
        }

        public List<ProcessedItem> GetCurrentProcessedItemsAsList()
        {
            return _processedItemsByProfileId.Values.ToList();
        }

        public bool GetPostProcessingWasCancelled()
        {
            return ProcessType == ProcessedItem.ItemProcessType.Subsequent && IPCData.CancelPostProcessing;
        }

        /// <summary>
        /// The item carries the run's ProcessedDate, which ProcessingFileInfos needs to close the
        /// entry the task opened.
        /// </summary>
        public ProcessedItem GetExistingOrNewProcessedItem(Profile profile)
        {
            if (!_processedItemsByProfileId.TryGetValue(profile.General.Id, out ProcessedItem processedItem))
            {
                processedItem = new ProcessedItem()
                {
                    ProfileId = profile.General.Id,
                    ProfileName = profile.General.Name,
                    PDFInfoId = PDFInfo.Id,
                    ProcessType = ProcessType,
                    ProcessedDate = ProcessedDate
                };
                _processedItemsByProfileId.Add(profile.General.Id, processedItem);
            }

            return processedItem;
        }

        /// <summary>
        /// Records a finished task: in the profile's processed item, in the processing history and
        /// with the failure manager; then runs the task's program for the file it produced.
        /// </summary>
        public void AfterTaskFinished(TaskObjects taskObjects, TaskData taskData)
        {
            ProcessedItem processedItem = GetExistingOrNewProcessedItem(taskObjects.Profile);
            processedItem.AddTaskData(taskData);
            _profileIdsThatProcessedTheFile.Add(taskObjects.Profile.General.Id);

            ProcessingFileInfos.Instance.AddFinishedTaskInfo(taskObjects.PDFInfo.OriginalPath.GetFullPath(), taskObjects.Profile, taskData, processedItem);
            ProcessFailureManager.Instance.AddProcessStatus(this, taskObjects, taskData);

            // A split that targets the parent folders runs its program once after all parts
            // (ExecutionManagerForSplitting); a program set to run once is not run per file.
            if (taskData.ProcessStatus == TaskData.TaskProcessStatus.Success
                && taskObjects.Task is IExecutionManager executionManagerTask
                && executionManagerTask.ExecutionManager.RunProgram
                && !executionManagerTask.ExecutionManager.RunOnlyOnce
                && !(taskObjects.Task is TaskSettingsSplit && executionManagerTask.ExecutionManager.SplittingOption == ExecutionManager.SplittingOptions.TargetParentFoldersAfterCompletion))
            {
                var taskDataFurtherProcess = new TaskDataFurtherProcess()
                {
                    Destination = (taskData as IGetTaskDestination)?.Destination ?? taskObjects.PDFInfo.CurrentPath.GetFullPath(),
                    DestinationIsFile = true
                };
                executionManagerTask.ExecutionManager.ExecuteRunProgram(taskDataFurtherProcess, taskObjects.ExtractionResults, taskObjects.PDFInfo, ProcessedDate);
                processedItem.AddTaskData(taskDataFurtherProcess);
            }
        }

        /// <summary>
        /// Clears what belongs to the previous file, so the run can go on with the next.
        /// </summary>
        public void ResetFileSpecificObjects()
        {
            PDFInfo = null;
            FileWasIgnored = false;
            ProfilesWithSubsequentOperations.Clear();
            _processedItemsByProfileId = new Dictionary<int, ProcessedItem>();
            _profileIdsThatProcessedTheFile = new HashSet<int>();
        }
    }
}
