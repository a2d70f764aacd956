/*
 * Holds one processing profile as a tree of settings objects, together with the per-profile run
 * history that is kept in a separate JSON file. A profile starts at Version 1, and UpgradeIfNeeded
 * walks it forward one step at a time; each step rewrites older settings into their newer form and
 * bumps Version. AssignPresets seeds a profile from the application-wide presets in
 * _Options.Options.Instance, which the V2 and V3 upgrades also read. ProfileStatusses maps profile
 * IDs to ProfileStatus records and loads and saves them through Serializer under the app data
 * folder. It also prunes entries whose profile no longer exists.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Patagames.Pdf.Net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using PDFShared.Classes._Data;
using PDFShared.Classes;

namespace PDFShared.Classes
{
    //-----------------------------------------------------------------

    public class Profile
    {
        /// <summary>
        /// A freshly constructed profile reports 1, so UpgradeIfNeeded runs every step on it unless
        /// Version is set to something higher first.
        /// </summary>
        public int Version { get; set; } = 1;

        /// <summary>
        /// Equals the Version value written by UpgradeToV6, the last upgrade step that assigns one.
        /// </summary>
        public const int cCurrentVersion = 6;

        public General General { get; set; } = new General();

        public FileGroup FileGroup { get; set; } = new FileGroup();

        public MonitoredFolders MonitoredFolders { get; set; } = new MonitoredFolders();

        public Filter Filter { get; set; } = new Filter();

        public List<string> ExampleFiles { get; set; } = new List<string>();

        public DataExtractionRules ExtractionRules { get; set; } = new DataExtractionRules();
        
        public Tasks Tasks { get; set; } = new Tasks();

        public Notification Notification { get; set; } = new Notification();   

        public SubsequentOperations SubsequentOperations { get; set; } = new SubsequentOperations();

        /// <summary>
        /// ProfileStatusses keeps its own dictionary of ProfileStatus records keyed by profile ID,
        /// separate from this property.
        /// </summary>
        public ProfileStatus Status { get; set; } = new ProfileStatus();

        // -----

        public Profile()
        {
        }

        // -------------------------------------

        public void AssignPresets()
        {
            // The shared application options are read once. Every assignment below copies from
            // this one presets object, so the three print tasks end up with identical print
            // settings.
            var presets = _Options.Options.Instance.Presets;

            General.StopProcessingAfterApplying = presets.StopProcessingAfterApplying;              
            
            // Both file-name scopes are set to OnlyInitial unconditionally; unlike the other
            // values here, they do not come from the presets.
            Filter.FILE_Name_ScopeC = Filter.Scopes.OnlyInitial;
            Filter.FILE_Name_ScopeDNC = Filter.Scopes.OnlyInitial;

            // Print 1.       

            Tasks.Print1.PrintSettings.AutoRotateOption = presets.AutoRotatePages
                ? PagePrintSettings.AutoRotateOptions.Default
                : PagePrintSettings.AutoRotateOptions.Off;

            // The presets store booleans while the print settings store enum options, so true maps
            // to Default and false maps to Off. The same mapping is repeated for Print2 and
            // Print3.
            Tasks.Print1.PrintSettings.AutoCenterOption = presets.AutoCenterContent
                ? PagePrintSettings.AutoCenterOptions.Default
                : PagePrintSettings.AutoCenterOptions.Off;

            // Size mode and scaling are copied as they are, with no range check on
            // ScalingInPercent.
            Tasks.Print1.PrintSettings.PrintSizeModeOption = presets.PrintSizeMode;
            Tasks.Print1.PrintSettings.ScalingInPercent = presets.ScalingInPercent;

            // Print 2.

            Tasks.Print2.PrintSettings.AutoRotateOption = presets.AutoRotatePages
                ? PagePrintSettings.AutoRotateOptions.Default
                : PagePrintSettings.AutoRotateOptions.Off;

            Tasks.Print2.PrintSettings.AutoCenterOption = presets.AutoCenterContent
                ? PagePrintSettings.AutoCenterOptions.Default
                : PagePrintSettings.AutoCenterOptions.Off;

            Tasks.Print2.PrintSettings.PrintSizeModeOption = presets.PrintSizeMode;
            Tasks.Print2.PrintSettings.ScalingInPercent = presets.ScalingInPercent;

            // Print 3.

            Tasks.Print3.PrintSettings.AutoRotateOption = presets.AutoRotatePages
                ? PagePrintSettings.AutoRotateOptions.Default
                : PagePrintSettings.AutoRotateOptions.Off;

            Tasks.Print3.PrintSettings.AutoCenterOption = presets.AutoCenterContent
                ? PagePrintSettings.AutoCenterOptions.Default
                : PagePrintSettings.AutoCenterOptions.Off;

            Tasks.Print3.PrintSettings.PrintSizeModeOption = presets.PrintSizeMode;
            Tasks.Print3.PrintSettings.ScalingInPercent = presets.ScalingInPercent;
        }

        // -------------------------------------

        public void UpgradeIfNeeded()
        {
            // The checks are sequential ifs, not else-ifs, so each step's new Version makes the
            // next check true. A profile at Version 2, for example, runs UpgradeToV3, V4, V5, V6
            // and then UpgradeToV7 in one call. A profile above Version 6 runs no step.
            if (Version == 1)
                UpgradeToV2();

            if (Version == 2)
                UpgradeToV3();

            if (Version == 3)
                UpgradeToV4();

            if (Version == 4)
                UpgradeToV5();

            if (Version == 5)
                UpgradeToV6();

            if (Version == 6)
                UpgradeToV7();
        }

        // -----

        private void UpgradeToV2()
        {
            // Version is set to 2 in the finally block, so even if a step below throws, the
            // profile is marked as upgraded and this step will not run again. The exception still
            // leaves the method and stops the rest of UpgradeIfNeeded.
            try
            {
                // Make sure every file filter of the other files from the source folder ends with a separator.
                {
                    List<List<string>> otherFileFilterLists = new List<List<string>>()
                    {
                        Tasks.SendEmail1.OtherFilesFromSourceFolder,
                        Tasks.SendEmail2.OtherFilesFromSourceFolder,
                        Tasks.SendEmail3.OtherFilesFromSourceFolder,
                    };

                    // Filters are edited in place in the lists owned by the three send-email
                    // tasks. Blank entries are skipped; for example "*.pdf" becomes "*.pdf;",
                    // while "*.pdf;" is left unchanged.
                    foreach (var otherFileFilterList in otherFileFilterLists)
                    {
                        for (var i = 0; i < otherFileFilterList.Count; i++)
                        {
                            if (!string.IsNullOrWhiteSpace(otherFileFilterList[i]) && !otherFileFilterList[i].EndsWith(";", StringComparison.CurrentCultureIgnoreCase))
                                otherFileFilterList[i] = otherFileFilterList[i] + ";";
                        }
                    }
                }

                // Update CheckedRuleInfos list and remove CheckedRuleIDs list content.
                {
                    var extractManagers = new ExtractManager[]
                    {
                        Tasks.SaveExtract1.ExtractManager,
                        Tasks.SaveExtract2.ExtractManager,
                        Tasks.SaveExtract3.ExtractManager
                    };

                    foreach (var extractManager in extractManagers)
                    {
                        // Each checked rule ID is turned into a RuleInfo holding both the ID and
                        // the rule's current name. An ID that matches no extraction rule, or whose
                        // rule has an empty name, produces no entry. Because the ID list is
                        // cleared afterwards, those selections are dropped.
                        if (extractManager.CheckedRuleIDs.Any())
                        {
                            foreach (var extractRuleId in extractManager.CheckedRuleIDs)
                            {
                                var rule = ExtractionRules.Items.FirstOrDefault(x => x.General.Id == extractRuleId);
                                if (rule == null)
                                    continue;

                                var name = rule.General.Name;
                                if (name == null || String.IsNullOrEmpty(name))
                                    continue;

                                extractManager.CheckedRuleInfos.Add(new RuleInfo
                                {
                                    ID = extractRuleId,
                                    Name = name
                                });
                            }

                            // Existing CheckedRuleInfos entries are kept and appended to, not
                            // replaced, and the cleared ID list leaves nothing to convert on a
                            // later pass.
                            extractManager.CheckedRuleIDs.Clear();
                        }
                    }
                }

                // Upgrade paper size options guided by the ones in App Options.
                var autoRotatePagesDefaultOption = _Options.Options.Instance.Presets.AutoRotatePages
                    ? PagePrintSettings.AutoRotateOptions.Default
                    : PagePrintSettings.AutoRotateOptions.Off;

                var autoCenterContentDefaultOption = _Options.Options.Instance.Presets.AutoCenterContent
                    ? PagePrintSettings.AutoCenterOptions.Default
                    : PagePrintSettings.AutoCenterOptions.Off;

                // These three resolved values replace only the options still set to UseDefault in
                // the print tasks below. This turns a reference to the app-wide default into a
                // concrete per-profile setting, while explicitly chosen options are left alone.
                var printSizeModeDefaultOption = _Options.Options.Instance.Presets.PrintSizeMode;

                // Profile printing
                {
                    // AutoRotate
                    if (Tasks.Print1.PrintSettings.AutoRotateOption == PagePrintSettings.AutoRotateOptions.UseDefault)
                        Tasks.Print1.PrintSettings.AutoRotateOption = autoRotatePagesDefaultOption;

                    if (Tasks.Print2.PrintSettings.AutoRotateOption == PagePrintSettings.AutoRotateOptions.UseDefault)
                        Tasks.Print2.PrintSettings.AutoRotateOption = autoRotatePagesDefaultOption;

                    if (Tasks.Print3.PrintSettings.AutoRotateOption == PagePrintSettings.AutoRotateOptions.UseDefault)
                        Tasks.Print3.PrintSettings.AutoRotateOption = autoRotatePagesDefaultOption;

                    // AutoCenter
                    if (Tasks.Print1.PrintSettings.AutoCenterOption == PagePrintSettings.AutoCenterOptions.UseDefault)
                        Tasks.Print1.PrintSettings.AutoCenterOption = autoCenterContentDefaultOption;

                    if (Tasks.Print2.PrintSettings.AutoCenterOption == PagePrintSettings.AutoCenterOptions.UseDefault)
                        Tasks.Print2.PrintSettings.AutoCenterOption = autoCenterContentDefaultOption;

                    if (Tasks.Print3.PrintSettings.AutoCenterOption == PagePrintSettings.AutoCenterOptions.UseDefault)
                        Tasks.Print3.PrintSettings.AutoCenterOption = autoCenterContentDefaultOption;

                    // PrintSizeMode
                    if (Tasks.Print1.PrintSettings.PrintSizeModeOption == PagePrintSettings.PrintSizeModeOptions.UseDefault)
                        Tasks.Print1.PrintSettings.PrintSizeModeOption = printSizeModeDefaultOption;

                    if (Tasks.Print2.PrintSettings.PrintSizeModeOption == PagePrintSettings.PrintSizeModeOptions.UseDefault)
                        Tasks.Print2.PrintSettings.PrintSizeModeOption = printSizeModeDefaultOption;

                    if (Tasks.Print3.PrintSettings.PrintSizeModeOption == PagePrintSettings.PrintSizeModeOptions.UseDefault)
                        Tasks.Print3.PrintSettings.PrintSizeModeOption = printSizeModeDefaultOption;
                }
            }
            finally
            {
                Version = 2;
            }
        }

        // -----

        private void UpgradeToV3()
        {
            try
            {
                // If the Ignore printer settings is used in App Options accross the whole app, update existing profiles with this setting.
                if(_Options.Options.Instance.Presets.IgnorePageSettings == true)
                {
                    // This runs only when the app-wide preset is on. Every active print task is
                    // then switched to the printer's default print settings, and inactive tasks
                    // keep theirs.
                    var printTasks = new TaskSettingsPrint[]
                    {
                        Tasks.Print1,
                        Tasks.Print2,
                        Tasks.Print3
                    };

                    foreach(var print in printTasks)
                    {
                        if(print.Active)
                            print.PrintSettings.UsePrintersDefaultPrintSettings = true;
                    }
                }
            }
            finally
            {
                Version = 3;
            }
        }

        // -----

        private void UpgradeToV4()
        {
            try
            {
                // Turn the limit output DPI OCR setting into a custom output DPI.
                var ocrTasks = new TaskSettingsOCR[]
                {
                    Tasks.OCR1,
                    Tasks.OCR2,
                    Tasks.OCR3
                };

                // Only active OCR tasks with LimitOutputDPI set are changed. They switch to a
                // custom output DPI, and the old MaxOutputDPI value carries over as
                // CustomOutputDPI.
                foreach (var ocr in ocrTasks)
                {
                    if (ocr.Active && ocr.OCRSettings.LimitOutputDPI)
                    {
                        ocr.OCRSettings.OutputDPIOption = OCRSettings.OutputDPIOptions.Custom;
                        ocr.OCRSettings.CustomOutputDPI = ocr.OCRSettings.MaxOutputDPI;
                    }
                }
            }
            finally
            {
                Version = 4;
            }
        }

        // -----

        private void UpgradeToV5()
        {
            // Only date rules with a custom, non-blank date format are migrated into shared date
            // format lists.
            try
            {
                // Copy the custom date formats from the datafield into a DateFormatList and assign this ID to the  datafield.
                var dataExtractionRules = ExtractionRules.Items
                    .Where(x => x.General.DataType.Type == DataType.Types.Date && x.General.DataType.UseCustomDateFormat && !string.IsNullOrWhiteSpace(x.General.DataType.DateFormat))
                    .ToList();

                // Returning here still runs the finally block, so Version becomes 5 without
                // DateFormatLists ever being loaded.
                if (!dataExtractionRules.Any())
                    return;

                var dateFormatListsObject = DateFormatLists.Load();

                foreach (var dataExtractionRule in dataExtractionRules)
                {
                    var dateFormatFromExtractionRule = dataExtractionRule.General.DataType.DateFormat;

                    // Check if the datetime format already exists in one of the (std.) lists.
                    if (!dateFormatListsObject.Items.Any(x => x.Items.Count == 1 && x.Items.First() == dateFormatFromExtractionRule))
                    {
                        // Format doesn't exist in one of the std. lists, so add it as a new list.
                        dateFormatListsObject.Items.Add(new DateFormatList
                        {
                            Items = new List<string>() { dateFormatFromExtractionRule }
                        });

                        // The lists are saved after each added list, so the stored date format
                        // lists are written once per new format rather than once at the end.
                        dateFormatListsObject.Save();
                    }

                    // The list is looked up again after the possible add, so the rule gets the Id
                    // of whichever single-entry list holds the exact format, whether it was
                    // already present or just created. Lists with more than one format never
                    // match, even if they contain this one.
                    var relatedDateTimeFormatListWithId = dateFormatListsObject.Items.FirstOrDefault(x => x.Items.Count == 1 && x.Items.First() == dateFormatFromExtractionRule);
                    
                    if(relatedDateTimeFormatListWithId != null)
                    {
                        // If no list is found, the rule keeps its old settings, but the step still
                        // finishes with Version 5.
                        dataExtractionRule.General.DataType.DateData.FormatListId = relatedDateTimeFormatListWithId.Id;
                        dataExtractionRule.General.DataType.DateData.SearchForCustomDateFormat = true;
                    }
                }
            }
            finally
            {
                Version = 5;
            }
        }

        // -----

        private void UpgradeToV6()
        {
            try
            {
                // An active old change-password task is moved to the file-protection task with
                // RemovePassword set. An inactive one leaves ChangeFileProtection1 untouched.
                var tempPasswordObj = Tasks.ChangePassword1;

                if (tempPasswordObj.Active)
                {
                    Tasks.ChangeFileProtection1.Active = true;
                    Tasks.ChangeFileProtection1.FileProtectionManager.RemovePassword = true;

                    // The date and execution settings of the old task are taken over through
                    // Serializer.GetObjectCopy.
                    Tasks.ChangeFileProtection1.DateManager = Serializer.GetObjectCopy<DateManager>(Tasks.ChangePassword1.DateManager);
                    Tasks.ChangeFileProtection1.ExecutionManager = Serializer.GetObjectCopy<ExecutionManager>(Tasks.ChangePassword1.ExecutionManager);
                }
            }
            finally
            {
                Version = 6;
            }
        }

        // -----

        private void UpgradeToV7()
        {
            // Nothing to change here.
        }

        // -------------------------------------

    }

    //-----------------------------------------------------------------

    public class ProfileStatus
    {
        /// <summary>
        /// Both getters return this whenever no usable time is stored.
        /// </summary>
        private const string cUnknown = "Unknown";

        private const string cLastCaughtUpStart = " (";

        private const string cLastCaughtUpTo = " - ";

        private const string cLastCaughtUpEnd = ")";

        /// <summary>
        /// The standard "d" pattern gives the culture's short date and is used for the range
        /// bounds. The timestamps themselves use the culture's default general date and time form.
        /// </summary>
        private const string cDateTimeFormat = "d";

        // -----

        public string GetLastApplicationTime(CultureInfo originalCultureInfo)
        {
            // DateTime.MinValue marks a profile that has never been applied; any other value is
            // formatted with the culture the caller supplies.
            return LastApplicationTime == DateTime.MinValue ? cUnknown : LastApplicationTime.ToString(originalCultureInfo);
        }

        /// <summary>
        /// Produces "&lt;time&gt; (&lt;from&gt; - &lt;to&gt;)" when both bounds are set, or
        /// "&lt;time&gt; (&lt;localized text&gt;)" when both are at their unlimited sentinels. A
        /// record with no catch-up time, or with only one bound unlimited (From at its sentinel but
        /// To set, for instance), falls through to Unknown.
        /// </summary>
        public string GetLastCaughtUpTime(CultureInfo originalCultureInfo)
        {
            string result = cUnknown;

            if (LastCaughtUpTime != DateTime.MinValue && CaughtUpFrom != cUnlimitedCaughtUpFrom && CaughtUpTo != cUnlimitedCaughtUpTo)
                result = LastCaughtUpTime.ToString(originalCultureInfo) + cLastCaughtUpStart + CaughtUpFrom.ToString(cDateTimeFormat, originalCultureInfo) + cLastCaughtUpTo + CaughtUpTo.ToString(cDateTimeFormat, originalCultureInfo) + cLastCaughtUpEnd;
            else
            if (LastCaughtUpTime != DateTime.MinValue && CaughtUpFrom == cUnlimitedCaughtUpFrom && CaughtUpTo == cUnlimitedCaughtUpTo)
                result = LastCaughtUpTime.ToString(originalCultureInfo) + cLastCaughtUpStart + UtilsStrings.GetLocalizedString() + cLastCaughtUpEnd;

            return result;
        }

        // -----

        public static DateTime cUnlimitedCaughtUpFrom = DateTime.MinValue;

        /// <summary>
        /// MinValue and MaxValue act as sentinels for an open range. GetLastCaughtUpTime compares
        /// against these fields, and new ProfileStatus records start with both, which means
        /// unlimited.
        /// </summary>
        public static DateTime cUnlimitedCaughtUpTo = DateTime.MaxValue;

        // -----

        public int ProfileId { get; set; }

        /// <summary>
        /// MinValue means never applied; AddOrUpdateProfilesRegularlyProcessedDate sets it to the
        /// local time.
        /// </summary>
        public DateTime LastApplicationTime { get; set; } = DateTime.MinValue;

        public DateTime LastCaughtUpTime { get; set; } = DateTime.MinValue;
        
        /// <summary>
        /// This starts at the unlimited sentinel, so a fresh record counts as an open range until
        /// AddOrUpdateSubsequentlyProcessedDate stores real bounds.
        /// </summary>
        public DateTime CaughtUpFrom { get; set; } = cUnlimitedCaughtUpFrom;

        public DateTime CaughtUpTo { get; set; } = cUnlimitedCaughtUpTo;
    }

    //-----------------------------------------------------------------

    public class ProfileStatusses
    {
        /// <summary>
        /// This single file name is resolved under the app data folder by AppData.GetAppDataPath.
        /// Load and Save both use it, so all profile statuses share one file.
        /// </summary>
        private const string cFileName = @"ProfileStatus.json";

        // -----

        public Dictionary<int, ProfileStatus> Dict { get; set; } = new Dictionary<int, ProfileStatus>();

        // -------------------------------------

        private ProfileStatusses()
        {
        }

        // -------------------------------------

        public static ProfileStatusses Load()
        {
            ProfileStatusses temp;

            var serializer = new Serializer(AppData.GetAppDataPath(cFileName));
            serializer.Load(out temp);

            // If Serializer.Load yields null, an empty collection is returned instead, so callers
            // never receive null.
            return temp ?? new ProfileStatusses();
        }

        public void Save()
        {

            string errorText;

            var serializer = new Serializer(AppData.GetAppDataPath(cFileName));
            // Save errors are not thrown: TrySave is asked to show a message box, and the error
            // text is discarded here.
            serializer.TrySave(this, out errorText, showMessageBox: true);            
        }

        // -------------------------------------

        public void RemoveNonExistingProfiles()
        {
            Profiles profiles = null;

            // Try to load the existing profile list.
            try
            {
                // If loading the profile list throws, the exception is logged and no status entry
                // is removed, since without the list it is unknown which profiles still exist.
                profiles = Profiles.Load();
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                return;
            }

            // If there are no profiles then return.
            if (profiles == null || !profiles.List.Any())
                return;

            // Make a list with current profile IDs.
            var newProfileIDList = new HashSet<int>(profiles.List.Select(x => x.General.Id));

            // Make a list with old profile IDs.
            var oldProfileIDList = Dict.Where(x => !newProfileIDList.Contains(x.Key)).Select(x => x.Key).ToList();

            // An empty profile list has already returned above, keeping every entry. Stale IDs are
            // gathered into a separate list first because removing from Dict while enumerating it
            // would throw, and the file is written only when at least one ID was removed.
            if (oldProfileIDList.Count > 0)
            {
                // Delete the old profile information.
                oldProfileIDList.ForEach(x => Dict.Remove(x));

                // Save the changes.
                Save();
            }
        }

        /// <summary>
        /// Creates the record on first use, stamps LastApplicationTime with the local DateTime.Now,
        /// and saves the whole file on every call.
        /// </summary>
        public void AddOrUpdateProfilesRegularlyProcessedDate(int profileId)
        {
            // Check if needed to add a new ProfileStatus listing.
            if (!Dict.ContainsKey(profileId))
                Dict.Add(profileId, new ProfileStatus { ProfileId = profileId });

            // Update the time stamp.
            Dict[profileId].LastApplicationTime = DateTime.Now;

            // Save the changes.
            Save();
        }

        /// <summary>
        /// Uses the same create-then-update pattern for a catch-up run. Passing
        /// cUnlimitedCaughtUpFrom and cUnlimitedCaughtUpTo records an unlimited range, which
        /// GetLastCaughtUpTime shows as localized text instead of dates.
        /// </summary>
        public void AddOrUpdateSubsequentlyProcessedDate(int profileId, DateTime from, DateTime to)
        {
            // Check if needed to add a new ProfileStatus listing.
            if (!Dict.ContainsKey(profileId))
                Dict.Add(profileId, new ProfileStatus { ProfileId = profileId });

            // Update the time stamp and the processed range.
            Dict[profileId].LastCaughtUpTime = DateTime.Now;
            Dict[profileId].CaughtUpFrom = from;
            Dict[profileId].CaughtUpTo = to;

            // Save the changes.
            Save();
        }
    }

    //-----------------------------------------------------------------
}
