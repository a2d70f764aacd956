/*
 * Keeps the in-memory list of PDF profiles and moves it between a per-machine JSON file in the app
 * data folder and an optional central profile file named in Options. Load picks the file to read
 * based on whether a central file is configured, whether editing it is allowed and whether it
 * exists. It then upgrades each profile, restores the machine's own active flags, refreshes
 * placeholders and sorts the list. Save always writes the local file and also writes the central
 * file when editing is allowed. MaxId is shared by GetNewId, Add and AddCopy so that new profiles
 * get Ids above every Id seen so far.
 */
using Newtonsoft.Json;
using PDFShared.Classes._Data;
using PDFShared.Classes._Options;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PDFShared.Classes
{
    public class Profiles
    {
        /// <summary>
        /// Name of the per-machine profile file in app data. Save always writes it; when a central
        /// file is configured, Load reads it only for the active flags.
        /// </summary>
        public const string cFileName = "Profiles.json";
        /// <summary>
        /// Local copy of the central file in app data. Load reads it when the central file is
        /// missing, or after a validated copy of the central file.
        /// </summary>
        public const string cFallbackFileName = "LocalCopyOfCentrallyManagedProfiles.json";
        //Vars
        public List<Profile> List { get; set; } = new List<Profile>();
        /// <summary>
        /// Not initialized, so it starts as Ascending, the first enum value.
        /// </summary>
        public SortingDirections SortingDirection { get; set; }
        public SortingCriteria SortingCriterion { get; set; } = SortingCriteria.Name;
        /// <summary>
        /// Highest Id handed out so far. Only ValidateAndEnsureMaxId and GetNewId change it, and
        /// both only raise it.
        /// </summary>
        public int MaxId { get; private set; }
        /// <summary>
        /// Guards only the swap of List in UpdateSorting; every other member reads and changes List
        /// without taking it.
        /// </summary>
        private object _thisLock = new object();

        //"Interface"
        public enum SortingDirections
        {
            Ascending,
            Descending,
        }

        public enum SortingCriteria
        {
            Status,
            Name,
            CreationTime,
            LastRegularUse,
            LastSubsequentUse,
            MonitoredFolders,
            Comment,
        }


        #region Methods

        //Methods: Interface
        private void ValidateAndEnsureMaxId()
        {
            // Raises MaxId to the largest Id in List and never lowers it. For example, with Ids 3
            // and 7 and MaxId 5 it becomes 7; with MaxId 10 it stays 10.
            if (List.Any())
            {
                int max = List.Max(o => o.General.Id);
                if (MaxId < max)
                {
                    MaxId = max;
                }
            }
        }
        /// <summary>
        /// Continuing the example above, MaxId 7 gives 8 and stores 8. Ids of deleted profiles are
        /// not reused, because MaxId does not drop when the list shrinks.
        /// </summary>
        public int GetNewId()
        {
            ValidateAndEnsureMaxId();
            int newId = MaxId + 1;
            MaxId = newId;
            return newId;
        }
        public void Add(Profile profile)
        {
            Add(profile, DateTime.Now);
        }
        /// <summary>
        /// The Id and creation time are set before the clone, so the clone carries them. The list
        /// then receives the clone with fresh secondary ids, not the caller's object.
        /// </summary>
        public void Add(Profile profile, DateTime creationTime)
        {
            profile.General.Id = GetNewId();
            profile.General.CreationTime = creationTime;
            // The caller's instance keeps the new Id and time but not the new secondary ids. This
            // is why AddCopy reads List.Last() afterwards.
            profile = GetProfileWithUniqueSecondaryIds(profile);
            List.Add(profile);
        }
        public void Delete(Profile profile)
        {
            // MaxId is left unchanged, so the removed Id is not handed out again by this instance.
            List.Remove(profile);
        }
        /// <summary>
        /// Builds a fully sorted copy first and then replaces List, so readers never see a partly
        /// sorted list. Every branch except Status puts active profiles first, and most branches
        /// break ties by Name.
        /// </summary>
        public void UpdateSorting(bool save)
        {
            List<Profile> newListSorted;
            switch (SortingCriterion)
            {
                case SortingCriteria.Status:
                    // Here "ascending" means active profiles first (true sorts after false, so
                    // OrderByDescending is used); descending puts inactive profiles first. Name
                    // breaks ties in both cases.
                    if (SortingDirection == SortingDirections.Ascending)
                    {
                        newListSorted = List
                            .OrderByDescending(o => o.General.Active)
                            .ThenBy(o => o.General.Name)
                            .ToList();
                    }
                    else
                    {
                        newListSorted = List
                            .OrderBy(o => o.General.Active)
                            .ThenBy(o => o.General.Name)
                            .ToList();
                    }
                    break;
                case SortingCriteria.Name:
                    // Active profiles stay first in both directions; only the order of names
                    // flips.
                    if (SortingDirection == SortingDirections.Ascending)
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenBy(o => o.General.Name).ToList();
                    }
                    else
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenByDescending(o => o.General.Name).ToList();
                    }
                    break;
                case SortingCriteria.CreationTime:
                    if (SortingDirection == SortingDirections.Ascending)
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenBy(o => o.General.CreationTime).ThenBy(o => o.General.Name).ToList();
                    }
                    else
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenByDescending(o => o.General.CreationTime).ThenBy(o => o.General.Name).ToList();
                    }
                    break;
                case SortingCriteria.LastRegularUse:
                    if (SortingDirection == SortingDirections.Ascending)
                    {
                        // Profiles that have never been applied sort by whatever default
                        // LastApplicationTime holds; ties fall back to Name.
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenBy(o => o.Status.LastApplicationTime).ThenBy(o => o.General.Name).ToList();
                    }
                    else
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenByDescending(o => o.Status.LastApplicationTime).ThenBy(o => o.General.Name).ToList();
                    }
                    break;
                case SortingCriteria.LastSubsequentUse:
                    if (SortingDirection == SortingDirections.Ascending)
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenBy(o => o.Status.LastCaughtUpTime).ThenBy(o => o.General.Name).ToList();
                    }
                    else
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenByDescending(o => o.Status.LastCaughtUpTime).ThenBy(o => o.General.Name).ToList();
                    }
                    break;
                case SortingCriteria.MonitoredFolders:

                    if (SortingDirection == SortingDirections.Ascending)
                    {
                        // Sorts by the folders joined into one string, so the first folder path
                        // decides the order most of the time.
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenBy(o => o.MonitoredFolders.GetMonitoredFoldersAsString()).ThenBy(o => o.General.Name).ToList();
                    }
                    else
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenByDescending(o => o.MonitoredFolders.GetMonitoredFoldersAsString()).ThenBy(o => o.General.Name).ToList();
                    }
                    break;
                case SortingCriteria.Comment:
                    if (SortingDirection == SortingDirections.Ascending)
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenBy(o => o.General.Comment).ThenBy(o => o.General.Name).ToList();
                    }
                    else
                    {
                        newListSorted = List.OrderByDescending(o => o.General.Active).ThenByDescending(o => o.General.Comment).ThenBy(o => o.General.Name).ToList();
                    }
                    break;
                default:
                    newListSorted = List.OrderByDescending(o => o.General.Active).ThenBy(o => o.General.Name).ToList();
                    break;
            }

            // Only the reference swap is locked; the LINQ sort above ran on the old List without
            // the lock.
            lock (_thisLock)
            {
                List = newListSorted;
            }

            // Callers that only re-sort for display can pass false to avoid writing the local and
            // central files.
            if (save)
            {
                Save();
            }

        }

        /// <summary>
        /// Static factory. It always returns a non-null instance, even when no file could be read.
        /// </summary>
        public static Profiles Load()
        {
            Profiles profiles = new Profiles();

            // Default choice: the central path when one is configured, otherwise the local file.
            // The branches below may redirect it to the fallback copy.
            string filename = GetUsesCentrallyManagedProfileFile() ? Options.Instance.General.CentrallyManagedProfileFile : AppData.GetAppDataPath(cFileName);
            // With editing allowed, the central file is read directly. When it is missing, the
            // problem is only logged and the load below runs against the missing path.
            if (GetUsesCentrallyManagedProfileFile() && Options.Instance.General.AllowEditingOfCentrallyManagedProfileFile)
            {
                //Ensure the network file exists
                if (!File.Exists(Options.Instance.General.CentrallyManagedProfileFile))
                {
                    // Throwing and catching at once yields an Exception to pass to the error log;
                    // nothing reaches the caller.
                    try
                    {
                        throw new Exception("Specified file with centrally managed profiles does not exist. Profiles stored here will not be synchronized and are at risk of being overwritten.");
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(e));
                    }
                }
            }
            else if (GetUsesCentrallyManagedProfileFile())
            {
                // Read-only central mode with the central file missing: use the fallback copy when
                // it exists. Otherwise filename stays on the missing central path, and the message
                // only reflects which case applied.
                if (!File.Exists(Options.Instance.General.CentrallyManagedProfileFile))
                {
                    string msg = "Specified file with centrally managed profiles does not exist. Using local profiles as a fallback.";

                    //Try to use a backup of the networked file
                    if (File.Exists(AppData.GetAppDataPath(cFallbackFileName)))
                    {
                        filename = AppData.GetAppDataPath(cFallbackFileName);
                        msg = "Specified file with centrally managed profiles does not exist. Using local fallback backup from 'centrally managed profiles'.";
                    }

                    try
                    {
                        throw new Exception(msg);
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(e));
                    }
                }
                else
                {
                    //Copy the file to an appdata temp file
                    try
                    {
                        // The central file is first copied into a temp file in app data. The
                        // fallback copy is only replaced from this temp file, not from the central
                        // path again.
                        string copyFrom = AppData.GetAppDataPath("_TEMP_COPY_FROM_NETWORK_FILE.json");
                        System.IO.File.Copy(Options.Instance.General.CentrallyManagedProfileFile, copyFrom, true);
                        // The check loads filename, which at this point is still the central path.
                        // Only when that yields at least one profile is the temp copy promoted to
                        // the fallback file, and that file is read instead. An empty or unreadable
                        // central file leaves filename on the central path.
                        if (new Serializer(filename).Load<Profiles>(out Profiles networkedProfiles) && networkedProfiles.List.Any())
                        {
                            System.IO.File.Copy(copyFrom, AppData.GetAppDataPath(cFallbackFileName), true);
                            filename = AppData.GetAppDataPath(cFallbackFileName);
                        }
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(e));
                    }
                }
            }

            //Retain the active bools of the centrally managed file
            List<(int Id, bool Active)> currentListOfActiveBoolsPerIdOfProfilesFromCentrallyManagedFile = new List<(int, bool)>();

            // Active flags are per machine: they are read from the local file before the central
            // data replaces them, keyed by profile Id.
            if (GetUsesCentrallyManagedProfileFile())
            {
                if (File.Exists(AppData.GetAppDataPath(cFileName)))
                {
                    if (new Serializer(AppData.GetAppDataPath(cFileName)).Load<Profiles>(out Profiles loadedProfiles))
                    {
                        currentListOfActiveBoolsPerIdOfProfilesFromCentrallyManagedFile = loadedProfiles.List.Select(p => (Id: p.General.Id, Active: p.General.Active)).ToList();
                    }
                }
            }

            // The out argument replaces the instance created at the top. If loading fails,
            // profiles holds whatever the serializer left there, which the final ?? covers when it
            // is null.
            if (new Serializer(filename).Load<Profiles>(out profiles))
            {
                foreach (var profile in profiles.List)
                {
                    //It might be outdated. Make it fit the profile definition
                    profile.UpgradeIfNeeded();
                }

                // Seeds the separate date-format store on first run; it does not touch profiles.
                EnsureHasDateFormatList();
                UpdateDataPlaceholders(profiles);

                //Restore the active bools
                if (GetUsesCentrallyManagedProfileFile())
                {
                    // Ids that no longer exist in the loaded list are ignored, and profiles new to
                    // the central file keep their own flag.
                    foreach (var item in currentListOfActiveBoolsPerIdOfProfilesFromCentrallyManagedFile)
                    {
                        int profileId = item.Id;
                        bool active = item.Active;
                        Profile profile = profiles.List.FirstOrDefault(o => o.General.Id == profileId);
                        if (profile != null)
                        {
                            profile.General.Active = active;
                        }
                    }
                }

                //It may have been saved to file, but the sorting can't be assumed, so ensure alphabetical sorting
                profiles.List = profiles.List.OrderByDescending(o => o.General.Active).ThenBy(o => o.General.Name).ToList();
            }

            return profiles ?? new Profiles();
        }

        /// <summary>
        /// Stamps every profile with Version 6, writes the local file, and then writes the central
        /// file only when one is configured and editing it is allowed. Failures are shown in a
        /// message box, not thrown.
        /// </summary>
        public void Save()
        {
            foreach (Profile profile in List)
            {
                profile.Version = 6;
            }

            // The local file is written even in central mode. Load later reads its active flags
            // from this file.
            if (!new Serializer(AppData.GetAppDataPath(cFileName)).TrySave(this, out string error, true))
            {
                System.Windows.Forms.MessageBox.Show(error);
            }

            if (GetUsesCentrallyManagedProfileFile() && Options.Instance.General.AllowEditingOfCentrallyManagedProfileFile)
            {
                bool doSave = true;

                // An empty list would wipe the shared file for everyone, so the user must confirm
                // with Yes. Declining skips only the central write; the local file was already
                // saved.
                if (!List.Any())
                {
                    doSave = System.Windows.Forms.MessageBox.Show("You are about to save to a centrally managed profile folder as an empty list of profiles. Is that correct and if yes do you wish to continue?", "Verification asked for because of potential destructive overwrite", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
                }

                if (doSave)
                {
                    if (!new Serializer(Options.Instance.General.CentrallyManagedProfileFile).TrySave(this, out error, true))
                    {
                        System.Windows.Forms.MessageBox.Show(error);
                    }
                }
            }
        }

        /// <summary>
        /// Deep-copies a profile through a JSON round-trip, gives it the next free " (copy N)"
        /// name, fresh Id and secondary ids, and an empty status, then adds it and saves. Errors
        /// are logged and shown rather than thrown.
        /// </summary>
        public Profile AddCopy(Profile profileToCopy)
        {
            Profile profile = null;
            try
            {
                profile = JsonConvert.DeserializeObject<Profile>(JsonConvert.SerializeObject(profileToCopy, Formatting.Indented));

                //Remove any copy indicator at the end for profile name prior to copying. It is a style that is otherwise created when copying filenames.
                Regex regex = new Regex(@" \(copy \d+\)");
                // The pattern is not anchored, so every " (copy N)" part is removed wherever it
                // appears in the name, not only at the end.
                profile.General.Name = regex.Replace(profile.General.Name, string.Empty);

                //Create a new unique profile name, by locating the name of previous copies.
                regex = new Regex(Regex.Escape(profile.General.Name) + @" \(copy (\d+)\)");
                int nIndex = 0;
                foreach (Profile profileFromNowRegularList in List)
                {
                    // For "Invoices" with existing "Invoices (copy 1)" and "Invoices (copy 2)",
                    // nIndex ends at 2 and the copy becomes "Invoices (copy 3)". Matching is
                    // unanchored, so "Old Invoices (copy 5)" would also count and give copy 6.
                    Match match = regex.Match(profileFromNowRegularList.General.Name);
                    if (match.Success)
                    {
                        int nParsedIndex;
                        if (Int32.TryParse(match.Groups[match.Groups.Count - 1].Value, out nParsedIndex))
                        {
                            nIndex = Math.Max(nParsedIndex, nIndex);
                        }
                    }
                }
                profile.General.Name += string.Format(" (copy {0})", nIndex + 1);

                // The copy starts with an empty status instead of the source's last-use times.
                profile.Status = new ProfileStatus();

                Add(profile);
                // Add stores a re-deserialized clone, so the returned object must be taken from
                // the list to match what was saved.
                profile = List.Last();
                Save();
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new PDFShared.Classes.ErrorLogItem(e));
                System.Windows.Forms.MessageBox.Show("An error occurred when copying this profile. Exception: " + e.Message);
            }

            // After an exception the result is whatever was assigned before it: null if the first
            // deserialize failed, or an unsaved copy.
            return profile;
        }


        /// <summary>
        /// With a blank term every profile is returned with Highlight true. Otherwise Highlight
        /// marks matches, and showMatchesOnly drops the rest.
        /// </summary>
        public List<(Profile Profile, bool Highlight)> GetWithFilter(string searchTerm, bool showMatchesOnly, out bool hasFilteredOut)
        {
            hasFilteredOut = false;
            List<(Profile Profile, bool Highlight)> updatedProfilesWithHighlights = List.Select(o => (Profile: o, Highlight: true)).ToList();
            if (!string.IsNullOrWhiteSpace(searchTerm))
            {
                //to find related profiles in a filter
                updatedProfilesWithHighlights = updatedProfilesWithHighlights.Select(o => (o.Profile, Highlight: ContainsSearchTerm(o.Profile))).ToList();
                // Set whenever a non-blank term is given, even if nothing is dropped or every
                // profile matches.
                hasFilteredOut = true;

                if (showMatchesOnly)
                {
                    updatedProfilesWithHighlights = updatedProfilesWithHighlights.Where(o => o.Highlight).ToList();
                }
            }

            return updatedProfilesWithHighlights;
            
            bool ContainsSearchTerm(Profile p)
            {
                // A profile matches when its name, its comment or any monitored folder path
                // contains the term, ignoring case under the current culture. The folders are
                // joined with newlines, so one search term cannot match across two paths.
                return new[] { p.General.Name, p.General.Comment, string.Join(Environment.NewLine, (IEnumerable<string>)p.MonitoredFolders.Paths) }.Any(n => n.IndexOf(searchTerm, StringComparison.CurrentCultureIgnoreCase) > -1);
            }
        }


        public static bool GetUsesCentrallyManagedProfileFile()
        {
            // Central mode is on whenever the option holds any non-whitespace text; the file
            // itself need not exist.
            return !string.IsNullOrWhiteSpace(Options.Instance.General.CentrallyManagedProfileFile);
        }

        public static DateTime GetLastWriteTimeOfCentrallyManagedProfileFile()
        {
            // DateTime.MinValue is returned when the file is absent or reading the time fails, so
            // callers can compare against it without handling errors.
            DateTime lastWriteTime = DateTime.MinValue;
            try
            {
                if (File.Exists(Options.Instance.General.CentrallyManagedProfileFile))
                {
                    lastWriteTime = System.IO.File.GetLastWriteTime(Options.Instance.General.CentrallyManagedProfileFile);
                }
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new PDFShared.Classes.ErrorLogItem(e));
            }
            return lastWriteTime;
        }

        /// <summary>
        /// Copies each loaded status onto the profile with the same Id. Profiles without a stored
        /// status keep the one they have, and any exception is logged and swallowed.
        /// </summary>
        public void ImportLastApplicationTime()
        {
            try
            {
                ProfileStatusses profileStatusses = ProfileStatusses.Load();
                profileStatusses.RemoveNonExistingProfiles();

                Dictionary<int, Profile> profilesByID = new Dictionary<int, Profile>();
                foreach (Profile profile in List)
                {
                    // With duplicate Ids, only the first profile in List receives the status.
                    if (!profilesByID.ContainsKey(profile.General.Id))
                    {
                        profilesByID.Add(profile.General.Id, profile);
                    }
                }

                foreach (ProfileStatus profileStatus in profileStatusses.Dict.Values)
                {
                    if (profilesByID.ContainsKey(profileStatus.ProfileId))
                    {
                        profilesByID[profileStatus.ProfileId].Status = profileStatus;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new PDFShared.Classes.ErrorLogItem(e));
            }
        }

        /// <summary>
        /// Returns a new Profile in which the secondary id of the profile and of each secondary
        /// subgroup's profile is replaced by a new Guid. The swap is done by text replacement on
        /// the serialized JSON.
        /// </summary>
        private Profile GetProfileWithUniqueSecondaryIds(Profile profileToCopy)
        {
            string str = JsonConvert.SerializeObject(profileToCopy, Formatting.Indented);

            List<Guid> listKeys = new List<Guid>
            {
                profileToCopy.General.SecondaryId
            };

            foreach (SecondarySubgroup subgroup in profileToCopy.FileGroup.SecondarySubgroups)
            {
                listKeys.Add(subgroup.Profile.General.SecondaryId);
            }

            foreach (Guid key in listKeys)
            {
                Guid newGuid = Guid.NewGuid();

                // The serialized Guid includes its quotes, so only whole JSON string values match.
                // Every occurrence is replaced, so other places holding the same Guid get the same
                // new value.
                string originalKey = JsonConvert.SerializeObject(key);
                string uniqueKey = JsonConvert.SerializeObject(newGuid);
                str = str.Replace(originalKey, uniqueKey);
            }

            return JsonConvert.DeserializeObject<Profile>(str);
        }

        private static void EnsureHasDateFormatList()
        {
            // Creates a default list only when the store has no lists at all, and saves it right
            // away.
            DateFormatLists lists = DateFormatLists.Load();
            if (!lists.Items.Any())
            {
                DateFormatList list = new DateFormatList();

                list.Name = "Short and long versions of current culture";
                list.Items.Add(AppData.OriginalCulture.DateTimeFormat.ShortDatePattern);
                list.Items.Add(AppData.OriginalCulture.DateTimeFormat.LongDatePattern);
                // This fixed pattern is added after the two culture patterns, even if it is the
                // same as one of them.
                list.Items.Add("dd/MM/yyyy");
                lists.Items.Add(list);

                lists.Save();
            }
        }

        /// <summary>
        /// Rewrites placeholder text in each profile's email and storage task fields using that
        /// profile's own extraction rules, so placeholders stay in line with the current rule set.
        /// </summary>
        private static void UpdateDataPlaceholders(Profiles profiles)
        {
            foreach (Profile profile in profiles.List)
            {
                List<DataExtractionRule> rules = profile.ExtractionRules.Items;

                foreach (var email in profile.Tasks.TasksSendEmail)
                {
                    // The recipient field is only rewritten when it holds a placeholder. Subject,
                    // message and attachment folders are always rewritten.
                    if (email.RecipientType == TaskSettingsSendEmail.RecipientTypes.Placeholder)
                    {
                        email.RecipientPlaceholder = DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(email.RecipientPlaceholder, rules);
                    }

                    email.Message = DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(email.Message, rules);
                    email.Subject = DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(email.Subject, rules);

                    foreach (DynamicAttachment attachment in email.DynamicAttachments)
                    {
                        attachment.SourceFolder = DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(attachment.SourceFolder, rules);
                    }
                }

                foreach (var storageManager in profile.Tasks.GetTaskStorageManagers())
                {
                    storageManager.StorageManager.Subfolders = DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(storageManager.StorageManager.Subfolders, rules);
                    storageManager.StorageManager.Filename = DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(storageManager.StorageManager.Filename, rules);
                }
            }
        }

        #endregion
    }
}
