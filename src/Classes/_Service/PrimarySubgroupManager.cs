/*
 * Decides which PDFs join a given primary PDF in a file group's primary subgroup. The constructor
 * records the primary's value for each checked rule. A candidate matches when it can be read, was
 * created close enough to the primary, passes the filter, yields extraction results and agrees
 * with every recorded value it also has. FillFilePathsByMonitoredFolder snapshots the folders, and
 * PerformInitialCheckOfFiles tests that snapshot. CheckNewFiles then tests only unseen files, so
 * it must follow a fill for the same folders. GetShouldWaitLonger tells the caller whether to keep
 * polling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFShared.Properties;
using PDFShared.Classes._Data;

namespace PDFShared.Classes._Service
{
    public class PrimarySubgroupManager
    {
        #region Fields (8)

        private Profile _profile;
        private PDFInfo _primaryPDFInfo;
        private ProcessData _processData;
        /// <summary>
        /// Overwritten by the constructor; GetShouldWaitLonger measures the wait window from it.
        /// </summary>
        private DateTime _startTimeUTC = DateTime.UtcNow;
        private DateTime _primaryCreationTimeUtc = DateTime.MinValue;
        /// <summary>
        /// Files seen per monitored folder and search option, identified by full path and UTC last
        /// write time.
        /// </summary>
        private Dictionary<(string Path, SearchOption SearchOption), HashSet<(string FullName, DateTime LastWriteTimeUtc)>> _filePathsByMonitoredFolder =
            new Dictionary<(string, SearchOption), HashSet<(string FullName, DateTime LastWriteTimeUtc)>>();
        /// <summary>
        /// Seeded with the primary PDF, so the count is never below one.
        /// </summary>
        private HashSet<string> _matchingFiles = new HashSet<string>();
        /// <summary>
        /// Holds only rules the primary PDF yielded a result for.
        /// </summary>
        private Dictionary<RuleInfo, string> _expectedValueByRuleInfo = new Dictionary<RuleInfo, string>();

        #endregion Fields

        #region Constructors (1)

        public PrimarySubgroupManager(Profile profile, PDFInfo primaryPDFInfo, ProcessData processData, DateTime startTimeUtc)
        {
            _profile = profile;
            _primaryPDFInfo = primaryPDFInfo;
            _processData = processData;
            _primaryCreationTimeUtc = System.IO.File.GetCreationTimeUtc(_primaryPDFInfo.CurrentPath.GetFullPath());
            _startTimeUTC = startTimeUtc;
            _matchingFiles.Add(_primaryPDFInfo.CurrentPath.GetFullPath());
            try
            {
                // Extraction errors and failures below are rethrown with the file name; only the
                // message survives, not the original exception.
                new DataExtractionManager().TryGetDataExtractionResults(_profile, _primaryPDFInfo,
                                                                        out var expectedDataExtractionResults,
                                                                        out var errorMsg);
                if (!String.IsNullOrEmpty(errorMsg))
                {
                    throw new Exception(errorMsg);
                }
                foreach (var checkedRuleInfo in _profile.FileGroup.CheckedRuleInfos)
                {
                    // A result is paired with a checked rule when either its ID or its name
                    // equals, taking the first such result.
                    var expectedDataExtractionResult = expectedDataExtractionResults.FirstOrDefault(dataExtractionResult => dataExtractionResult.Rule.General.Id == checkedRuleInfo.ID
                                                                                                      || dataExtractionResult.Rule.General.Name == checkedRuleInfo.Name);
                    if (expectedDataExtractionResult != null)
                    {
                        // Add throws on a repeated RuleInfo key, which the catch turns into the
                        // wrapped error.
                        _expectedValueByRuleInfo.Add(checkedRuleInfo, expectedDataExtractionResult.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to check if primary subgroup match file."
                                    + Environment.NewLine +
                                    "File: " + Path.GetFileName(_primaryPDFInfo.CurrentPath.GetFullPath()) +
                                    Environment.NewLine +
                                    "Error message: " + (ex.InnerException ?? ex).Message);
            }
        }

        #endregion Constructors 

        #region Methods (13)

        // Public Methods (7) 

        public List<string> GetMatchingFiles()
        {
            return Sorting.GetFileListSorted(_matchingFiles);
        }
        public int GetNumberOfMatchingFiles()
        {
            return _matchingFiles.Count;
        }
        public void AddMatchingExampleFiles(List<string> exampleFiles)
        {
            // The first failing file's exception stops the loop, leaving earlier matches in place.
            exampleFiles.ForEach(exampleFile => 
            {
                AddMatchingPDf(exampleFile);
            });
        } 
        public void FillFilePathsByMonitoredFolder()
        {
            if (!_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles)
            {
                return;
            }
            var searchOption = GetSearchOption();
            foreach (var monitoredFolder in _profile.MonitoredFolders.Paths)
            {
                (string Path, SearchOption SearchOption) key = (monitoredFolder, searchOption);
                // An existing key is left as is, so repeated calls do not rescan; because the key
                // is added before enumeration, a cancelled scan leaves a partial snapshot.
                if (!_filePathsByMonitoredFolder.ContainsKey(key))
                {
                    var values = new HashSet<(string FullName, DateTime LastWriteTimeUtc)>();
                    _filePathsByMonitoredFolder.Add(key, values);
                    try
                    {
                        // Built only so that an invalid folder path fails here with a message
                        // naming the folder; errors while enumerating below are not wrapped.
                        new DirectoryInfo(monitoredFolder);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Unable to get files  that matches primary subgroup."
                                            + Environment.NewLine +
                                            "Folder: " + monitoredFolder +
                                            Environment.NewLine +
                                            "Error message: " + (ex.InnerException ?? ex).Message);
                    }
                    foreach (var file in new DirectoryInfo(monitoredFolder).EnumerateFiles(Constants.PDFExtension, searchOption))
                    {
                        // Ignored files stay out of the snapshot, so CheckNewFiles meets them
                        // again and reruns DoIgnoreFile.
                        if (!DoIgnoreFile(file))
                        {
                            values.Add((file.FullName, file.LastWriteTimeUtc));
                        }
                        if (DoCancelProcessing())
                        {
                            return;
                        }
                    }
                }
            }
        }
        public void PerformInitialCheckOfFiles()
        {
            foreach (var key in _filePathsByMonitoredFolder.Keys)
            {
                // Within each folder, files with the newest UTC last write time are checked first.
                foreach (var filePath in _filePathsByMonitoredFolder[key].OrderByDescending(a => a.LastWriteTimeUtc))
                {
                    CheckAndAddMatchingFile(filePath.FullName);
                }
            }
        }
        public void CheckNewFiles()
        {
            if (!_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles)
            {
                return;
            }
            var searchOption = GetSearchOption();
            foreach (var monitoredFolder in _profile.MonitoredFolders.Paths)
            {
                (string Path, SearchOption SearchOption) key = (monitoredFolder, searchOption);
                // Indexed directly, so a folder or search option absent from the fill throws
                // KeyNotFoundException.
                var files = _filePathsByMonitoredFolder[key];
                try
                {
                    new DirectoryInfo(monitoredFolder);
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to get files  that matches primary subgroup."
                                        + Environment.NewLine +
                                        "Folder: " + monitoredFolder +
                                        Environment.NewLine +
                                        "Error message: " + (ex.InnerException ?? ex).Message);
                }
                foreach (var file in new DirectoryInfo(monitoredFolder).EnumerateFiles(Constants.PDFExtension, searchOption))
                {
                    (string FullName, DateTime LastWriteTimeUtc) fileInfoPart = (file.FullName, file.LastWriteTimeUtc);
                    // Same path with a new write time is a new entry, so a rewritten file is
                    // checked again.
                    if (!files.Contains(fileInfoPart))
                    {
                        if (!DoIgnoreFile(file))
                        {
                            files.Add(fileInfoPart);
                            CheckAndAddMatchingFile(file.FullName);
                        }
                    }
                    // Tested after every file, known ones included, and ends the whole pass.
                    if (DoCancelProcessing())
                    {
                        return;
                    }
                }
            }
        }
        private void CheckAndAddMatchingFile(string filePath)
        {
            try
            {
                bool isMatchingFile = true;
                var pdfInfo = new PDFInfo(filePath, -1, out string errorMsg, true);
                // Each stage overwrites errorMsg, so a creation-time mismatch or a stage failing
                // without a message just leaves the file out, while a message aborts with an
                // exception naming the file.
                if (String.IsNullOrEmpty(errorMsg)
                    && HasMatchingCreationTime(filePath)
                    && _profile.Filter.IsValidFile(pdfInfo, out errorMsg, out var _)
                    && new DataExtractionManager().TryGetDataExtractionResults(_profile, pdfInfo, out var dataExtractionResultsForfile, out errorMsg)
                   )
                {
                    // A checked rule with no result for this file does not reject it; only a
                    // differing value does. E.g. expected "A": "A" keeps the file, "B" rejects it.
                    foreach (var checkedRuleInfo in _profile.FileGroup.CheckedRuleInfos)
                    {
                        var dataExtractionResultForfile = dataExtractionResultsForfile.FirstOrDefault(dataExtractionResult => dataExtractionResult.Rule.General.Id == checkedRuleInfo.ID
                                                                                                          || dataExtractionResult.Rule.General.Name == checkedRuleInfo.Name);
                        if (dataExtractionResultForfile != null
                            && _expectedValueByRuleInfo.TryGetValue(checkedRuleInfo, out var expectedValue))
                        {
                            // Rules the first PDF lacked are skipped, since the expected-value
                            // map only holds rules found there.
                            isMatchingFile &= expectedValue == dataExtractionResultForfile.Value;
                        }
                    }
                    if (isMatchingFile)
                    {
                        _matchingFiles.Add(filePath);
                    }
                }
                if (!String.IsNullOrEmpty(errorMsg))
                {
                    throw new Exception(errorMsg);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to check if primary subgroup match file."
                                    + Environment.NewLine +
                                    "File: " + Path.GetFileName(filePath) +
                                    Environment.NewLine +
                                    "Error message: " + (ex.InnerException ?? ex).Message);
            }
        }
        private bool DoCancelProcessing()
        {
            return ShutdownWatcher.Instance.IsShuttingDown || _processData.GetPostProcessingWasCancelled();
        }

        public bool GetShouldWaitLonger()
        {
            // We need to wait longer to see if any new files occurs for primary subgroup
            if (!_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles)
            {
                return false;
            }
            // E.g. start 12:00:00, limit 60, now 12:00:45 gives 45 < 60, so true.
            return (DateTime.UtcNow - _startTimeUTC).TotalSeconds < _profile.FileGroup.MaxWaitingTimeInSeconds;
        }
        private SearchOption GetSearchOption()
        {
            if (!_profile.MonitoredFolders.IncludingSubFolders)
            {
                return SearchOption.TopDirectoryOnly;
            }
            return SearchOption.AllDirectories;
        }
        /// <summary>
        /// With IncludeAlreadyKnownFiles, Regular and Retry runs keep every file and other runs
        /// skip those in KnownPrimarySubgroupFiles. Without it, Regular and Retry runs skip files
        /// PDFInfos holds with the same path, length and write time, and other runs skip known
        /// primary subgroup files.
        /// </summary>
        private bool DoIgnoreFile(FileInfo file)
        {
            if (_profile.FileGroup.IncludeAlreadyKnownFiles)
            {
                if (_processData.ProcessType == ProcessedItem.ItemProcessType.Regular || _processData.ProcessType == ProcessedItem.ItemProcessType.Retry)
                {
                    //Already known files will have been checked again
                    return false;
                }
                return _processData.KnownPrimarySubgroupFiles.Contains(file.FullName);
            }
            // KnownFiles are not to be included
            if (_processData.ProcessType == ProcessedItem.ItemProcessType.Regular || _processData.ProcessType == ProcessedItem.ItemProcessType.Retry)
            {
                //Already known files will have been checked again
                return PDFInfos.Instance.GetContainsKey(file.FullName, file.Length, file.LastWriteTimeUtc);
            }

            return _processData.KnownPrimarySubgroupFiles.Contains(file.FullName);
        }
        private void AddMatchingPDf(string exampleFile)
        {
            CheckAndAddMatchingFile(exampleFile);
        }
        /// <summary>
        /// Uses the group's own deviation setting; the absolute gap in seconds may equal
        /// MaxCreationDateDeviation, so a 30 s gap with max 30 matches.
        /// </summary>
        private bool HasMatchingCreationTime(string filePath)
        {
            if (_profile.FileGroup.CreationDateDeviation != FileGroup.CreationDateDeviations.Unlimited)
            {
                return Math.Abs((_primaryCreationTimeUtc - File.GetCreationTimeUtc(filePath)).TotalSeconds) <= _profile.FileGroup.MaxCreationDateDeviation;
            }
            return true;
        }

        #endregion Methods
    }
}
