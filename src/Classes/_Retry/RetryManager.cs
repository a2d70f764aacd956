/*
 * Keeps retry records for failed processing runs as JSON files with the .drtry extension in the
 * app data retry directory, and decides which records are due and which tasks to run again. All
 * loading goes through one helper that deletes any file it cannot read, whose profile cannot be
 * found, or that the profile's retry settings mark for deletion. EnumerateRetryInfos yields the
 * due records lazily and stores each one as the current record before yielding it. The methods
 * that pick tasks, append an error, remove the file or check for the last try act on that current
 * record, so they must be called during the enumeration. SaveNewRetryInfo replaces any existing
 * record for the same file path and profile.
 */
using PDFShared.Classes;
using PDFShared.Classes._Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static PDFShared.Classes._Service.ProcessData;

namespace PDFShared.Classes._Retry
{
    public class RetryManager
    {
        /// <summary>
        /// Set by EnumerateRetryInfos for each item it yields and read by every per-record method
        /// below, which have nothing to act on before the first yield.
        /// </summary>
        private RetryInfo currentRetryInfo;
        private string currentRetryInfoPath;
        /// <summary>
        /// Profiles that loaded records are matched against by id; the parameterless constructor
        /// fills this from the stored profile list.
        /// </summary>
        private List<Profile> profiles;

        public RetryManager()
        {
            profiles = Profiles.Load().List;
        }

        public RetryManager(List<Profile> profiles)
        {
            this.profiles = profiles;
        }

        public bool GetHasCurrentRetryInfos()
        {
            // ToList runs the whole enumeration, so besides answering whether any record is due,
            // this deletes invalid files and leaves the current record set to the last due one.
            return EnumerateRetryInfos().ToList().Any();
        }

        public List<RetryInfo> GetActiveRetryInfos()
        {
            // Returns every valid record whether or not its waiting time is over, and an empty
            // list if loading failed.
            if (!GetValidAndSortedRetryInfos(out var foundRetryInfos, out var msg))
            {
                return new List<RetryInfo>();
            }

            return foundRetryInfos.Select(item => item.Item2).ToList();
        }

        public IEnumerable<(string, RetryInfo)> EnumerateRetryInfos()
        {
            if (!GetValidAndSortedRetryInfos(out var foundRetryInfos, out var msg))
            {
                yield break;
            }

            // Only records whose waiting time under their profile's retry settings has passed are
            // yielded; the list is loaded once when the enumeration starts, while the current
            // fields change with each item.
            foreach (var item in foundRetryInfos.Where(x => x.Item2.GetWaitingTimeIsOver(x.Item2.Profile.General.RetrySettings)))
            {
                currentRetryInfo = item.Item2;
                currentRetryInfoPath = item.Item1;

                yield return (item.Item1, item.Item2);
            }
        }

        public bool GetShouldExecuteTask(TaskSettings.Types taskType, ProcessScopes processScope)
        {
            // The latest retry error decides where to resume; with no retries logged yet, the
            // initial error is used.
            RetryInfo.ErrorInfo errorInfo = currentRetryInfo.RetryErrors.Any() ? currentRetryInfo.RetryErrors.Last() : currentRetryInfo.InitialError;

            bool isSecondaryMethod = false;
            int beforeTaskIndex, afterTaskIndex;
            switch (errorInfo.ProcessScope)
            {
                case ProcessScopes.None:
                case ProcessScopes.All:
                case ProcessScopes.Primary:
                    // An error in these scopes lets tasks of any requested scope run again.
                    isSecondaryMethod = true;
                    break;

                case ProcessScopes.Secondary:
                    // Only tasks of the secondary scope run again; the primary scope already
                    // succeeded. Any other error scope leaves the flag false and no task runs.
                    isSecondaryMethod = processScope == ProcessScopes.Secondary;
                    break;
            }

            // Fixed task order. Example: the error was in OCR (index 5); Print (index 2) gives 2 <
            // 5 and false, while OCR itself or Merge (index 9) gives true. A type missing from the
            // list has index -1 and is skipped, unless the failed task is also missing, in which
            // case every task runs.
            var taskOrder = new List<TaskSettings.Types>
            {
                TaskSettings.Types.ChangePassword,
                TaskSettings.Types.ChangeFileProtection,
                TaskSettings.Types.Print,
                TaskSettings.Types.Rename,
                TaskSettings.Types.Copy,
                TaskSettings.Types.OCR,
                TaskSettings.Types.SendEmail,
                TaskSettings.Types.SaveAttachments,
                TaskSettings.Types.SaveExtract,
                TaskSettings.Types.Merge,
                TaskSettings.Types.Split,
                TaskSettings.Types.Move,
                TaskSettings.Types.UseTemplate,
                TaskSettings.Types.Delete
            };
            beforeTaskIndex = taskOrder.IndexOf(taskType);
            afterTaskIndex = taskOrder.IndexOf(errorInfo.TaskType);

            bool isBeforeTask = beforeTaskIndex < afterTaskIndex;

            return isSecondaryMethod && !isBeforeTask;
        }

        public void AddErrorInfoToCurrentRetryInfo(RetryInfo.ErrorInfo errorInfo)
        {
            // The new error is added to the object from GetObjectCopy, Profile is assigned to it
            // explicitly, and it is written over the current record's file; failures are logged
            // and reported, not thrown, and the pause gets the interrupted flag from the report.
            var attachedRetryInfo = Serializer.GetObjectCopy(currentRetryInfo);
            attachedRetryInfo.Profile = currentRetryInfo.Profile;
            attachedRetryInfo.RetryErrors.Add(errorInfo);

            try
            {
                string rawRetryInfo = Serializer.GetAsJSON(attachedRetryInfo);
                File.WriteAllText(currentRetryInfoPath, rawRetryInfo);
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));

                Notification.ReportGeneralError("Error while saving RetryInfo: " + currentRetryInfoPath + Environment.NewLine
                    + "profile: " + attachedRetryInfo.ProfileName + Environment.NewLine + "task: " + attachedRetryInfo.InitialError.TaskName + Environment.NewLine + Environment.NewLine
                    + (ex.InnerException ?? ex).Message, out bool interrupted);

                EmailHelper.PauseAfterSendingEmail(isBackup: false, dialogResultCancel: interrupted);
            }
        }

        public void RemoveCurrentRetryInfoAfterSuccess()
        {
            FileHelper.TryDeleteFile(currentRetryInfoPath);
        }

        public bool GetIsLastTryOfCurrentRetryInfo()
        {
            // With one try left, the attempt now running is treated as the last.
            return currentRetryInfo.Profile.General.RetrySettings.GetRemainingTries(currentRetryInfo) <= 1;
        }

        public void SaveNewRetryInfo(RetryInfo retryInfo)
        {
            var path = string.Empty;

            try
            {
                // Existing records for the same file path and profile are removed first, even when
                // retries are off for this profile, so a newer failure replaces older ones.
                DeleteOldRetryInfos(retryInfo);

                if (!retryInfo.Profile.General.RetrySettings.Active)
                {
                    return;
                }

                Directory.CreateDirectory(AppData.GetRetryInfoDirectory());
                path = Path.Combine(AppData.GetRetryInfoDirectory(), GetFilename(retryInfo));

                if (File.Exists(path))
                {
                    // Names have minute resolution, so a second record for the same profile within
                    // the same minute would clash; a numbered variant of the name is used then.
                    path = FileHelper.GetFilenameWithNumber(path);
                }

                string rawRetryInfo = Serializer.GetAsJSON(retryInfo);
                File.WriteAllText(path, rawRetryInfo);
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));

                // path is still empty here when the failure came before it was built.
                Notification.ReportGeneralError("Error while saving RetryInfo; file:" + Environment.NewLine + path + Environment.NewLine
                    + "profile: " + retryInfo.ProfileName + Environment.NewLine + "task: " + retryInfo.InitialError.TaskName + Environment.NewLine + Environment.NewLine
                    + (ex.InnerException ?? ex).Message, out bool interrupted);

                EmailHelper.PauseAfterSendingEmail(isBackup: false, dialogResultCancel: interrupted);
            }
        }

        #region Private helper

        private string GetFilename(RetryInfo retryInfo)
        {
            return retryInfo.InitialError.TimeStamp.ToString("yyyy-MM-dd-HH-mm") + "_" + FileHelper.GetNameWithoutInvalidCharacters(retryInfo.ProfileName) + ".drtry";
        }

        private void DeleteOldRetryInfos(RetryInfo retryInfo)
        {
            // If loading fails nothing is deleted, and SaveNewRetryInfo still goes on to save the
            // new record.
            if (!GetValidAndSortedRetryInfos(out var foundRetryInfos, out var msg))
            {
                return;
            }

            var deleteRetryInfos = foundRetryInfos.Where(item => item.Item2.CurrentPath == retryInfo.CurrentPath && item.Item2.ProfileId == retryInfo.ProfileId).ToList();
            foreach (var item in deleteRetryInfos)
            {
                FileHelper.TryDeleteFile(item.Item1);
            }
        }

        private bool GetValidAndSortedRetryInfos(out List<(string, RetryInfo)> foundRetryInfos, out string errorMsg)
        {
            errorMsg = string.Empty;
            foundRetryInfos = new List<(string, RetryInfo)>();

            // A missing directory means there are no records, not an error.
            if (!Directory.Exists(AppData.GetRetryInfoDirectory()))
            {
                return true;
            }

            try
            {
                // A file is kept only if it deserializes, its profile resolves and the retry
                // settings do not mark it for deletion; every other file is deleted, so each load
                // also cleans up.
                var filepaths = Directory.GetFiles(AppData.GetRetryInfoDirectory(), "*.drtry");
                foreach (var path in filepaths)
                {
                    if (new Serializer(path).Load<RetryInfo>(out var retryInfo))
                    {
                        if (TrySetProfileFromRetryInfo(retryInfo) && !retryInfo.Profile.General.RetrySettings.GetShouldBeDeleted(retryInfo))
                        {
                            foundRetryInfos.Add((path, retryInfo));
                        }
                        else
                        {
                            FileHelper.TryDeleteFile(path);
                        }
                    }
                    else
                    {
                        FileHelper.TryDeleteFile(path);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                // Every caller discards the partly filled list when false is returned; errorMsg
                // carries the inner exception's message when there is one.
                errorMsg = (ex.InnerException ?? ex).Message;
            }

            return false;
        }

        private bool TrySetProfileFromRetryInfo(RetryInfo retryInfo)
        {
            // A profile found by id replaces the record's Profile; if none is found, a Profile
            // already on the record is kept, and the record counts as valid only when one is set.
            var foundProfile = profiles.FirstOrDefault(profile => profile.General.Id == retryInfo.ProfileId);
            if (foundProfile != null)
            {
                retryInfo.Profile = foundProfile;
            }

            return retryInfo.Profile != null;
        }

        private string GetOtherRetryInfoSimilarToCurrent(RetryInfo retryInfo, List<(string, RetryInfo)> foundRetryInfos)
        {
            if (retryInfo != null)
            {
                // Returns the path of the first record that GetIsEqualTo the given one, or null;
                // the default tuple has a null path when nothing matches.
                var similarRetryInfo = foundRetryInfos.FirstOrDefault(item => item.Item2.GetIsEqualTo(retryInfo));
                if (similarRetryInfo.Item1 != null)
                {
                    return similarRetryInfo.Item1;
                }
            }

            return null;
        }

        #endregion Private helper
    }
}
