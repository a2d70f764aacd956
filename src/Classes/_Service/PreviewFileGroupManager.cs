/*
 * Builds a preview of one file group from a single primary PDF and the profile's example files
 * instead of monitored folders. TryGetGroupPreview checks the profile shape and the primary file.
 * It then runs CheckFiles to fill the inherited match table per secondary subgroup, and lets the
 * inherited primary subgroup manager test the example files when the primary subgroup can hold
 * several files. Finally it asks the base class whether the group is complete, turning any failure
 * into a logged error message.
 */
using static PDFShared.Classes.Filter;
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes._Service
{
    public class PreviewFileGroupManager: FileGroupManager
    {
        #region Methods (3) 

        // Public Methods (1) 

        public PreviewFileGroupManager(Profile profile, PDFInfo primaryPDFInfoForPreview)
            : base(profile, primaryPDFInfoForPreview, null, DateTime.UtcNow)
        { }
        /// <summary>
        /// Returns true only when errorMsg ends up empty; on an early failure callers get the empty
        /// defaults set below.
        /// </summary>
        public bool TryGetGroupPreview(out List<string> primaryFiles,
                                       out Dictionary<SecondarySubgroup, (SecondarySubgroup.Results Result, HashSet<string> Files)> filesBySecondaryFile,
                                       out bool groupComplete, out string errorMsg)
        {
            primaryFiles = new List<string>();
            filesBySecondaryFile = new Dictionary<SecondarySubgroup, (SecondarySubgroup.Results, HashSet<string>)>();
            groupComplete = false;
            try
            {
                // A single-file primary subgroup with no secondary subgroups is rejected, since
                // such a group would hold only the previewed PDF.
                if (!_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles
                    && !_profile.FileGroup.SecondarySubgroups.Any())
                {
                    throw new Exception("Can't have one PDF just as primary group without secondary subgroups (also called parallel)." +
                                        "If a profile just applies to one PDF, it is not a needed to have it as a group." +
                                        "If a profile does not just apply to one PDF, please change this profile to groups with primay subgroups.");
                }
                // The final return tests the errorMsg this call leaves, so a passing filter must
                // leave it empty for the preview to succeed.
                if (!_profile.Filter.IsValidFile(_primaryPDFInfo, out errorMsg, out List<Criteria> _))
                {
                    throw new Exception(string.IsNullOrEmpty(errorMsg) ? "Invalid file to preview: Make sure that eg the filter is satisfied" : "Invalid file to preview: Make sure that eg the filter is satisfied." + Environment.NewLine + errorMsg);
                }
                CheckFiles();
                if (_profile.FileGroup.PrimarySubgroupCanContainMultipleFiles)
                {
                    _primarySubgroupManager.AddMatchingExampleFiles(_profile.ExampleFiles);
                }
                groupComplete = GetIsGroupComplete(out primaryFiles, out filesBySecondaryFile);
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred, so wrapped errors from the managers
                // surface their own text.
                errorMsg = (ex.InnerException ?? ex).Message;
                ErrorLog.Instance.Add(new ErrorLogItem(ex, String.Empty));
            }
            return String.IsNullOrEmpty(errorMsg);
        }
        /// <summary>
        /// For each secondary subgroup, reads every example file of its profile. Files that pass
        /// the creation-time, filter and extraction checks are appended, with their local last
        /// write time and extraction results, to that subgroup's list.
        /// </summary>
        protected virtual void CheckFiles()
        {
            var primaryCreationTimeUtc = System.IO.File.GetCreationTimeUtc(_primaryPDFInfo.CurrentPath.GetFullPath());
            foreach (var secondaryGroup in GetSecondarySubgroups())
            {
                foreach (var filePath in secondaryGroup.Profile.ExampleFiles)
                {
                    System.IO.FileInfo fileInfoFile = new System.IO.FileInfo(filePath);
                    var profile = secondaryGroup.Profile;
                    var pdfInfo = new PDFInfo(filePath, -1, out string errorMsg, true);

                    // The chain short-circuits and each stage that runs overwrites errorMsg, so a
                    // file failing only the creation-time test keeps an empty message and is
                    // skipped silently.
                    if (String.IsNullOrEmpty(errorMsg)
                        && HasMatchingCreationTime(secondaryGroup, filePath, primaryCreationTimeUtc)
                        && profile.Filter.IsValidFile(pdfInfo, out errorMsg, out List<Criteria> _)
                        && new DataExtractionManager().TryGetDataExtractionResults(profile, pdfInfo,
                                                                                   out List<DataExtractionResult> dataExtractionResultsForSecondarySubgroup,
                                                                                   out errorMsg)
                       )
                    {
                        var list = _matchesBySecondarySubgroup[secondaryGroup];
                        (string FilePath, DateTime LastWriteTime, List<DataExtractionResult> DataExtractionResults, SecondarySubgroup SecondarySubgroup) 
                            item = (filePath, fileInfoFile.LastWriteTime, dataExtractionResultsForSecondarySubgroup, secondaryGroup);
                        list.Add(item);
                        _matchesBySecondarySubgroup[secondaryGroup] = list;
                    }
                    // Any stage that leaves a message aborts the whole preview through the catch
                    // in TryGetGroupPreview.
                    if (!String.IsNullOrEmpty(errorMsg))
                    {
                        throw new Exception(errorMsg);
                    }
                }
            }
        }

        // Private Methods (1) 

        private static bool HasMatchingCreationTime(SecondarySubgroup secondarySubgroup, string filePath, DateTime primaryCreationTimeUtc)
        {
            if (secondarySubgroup.CreationDateDeviation != FileGroup.CreationDateDeviations.Unlimited)
            {
                // The absolute gap counts, so earlier and later files are treated alike; e.g.
                // primary 10:00:00 UTC, file 10:00:45 UTC, max 30 gives 45 > 30 and no match.
                return Math.Abs((primaryCreationTimeUtc - System.IO.File.GetCreationTimeUtc(filePath)).TotalSeconds) <= secondarySubgroup.MaxCreationDateDeviation;                
            }
            return true;
        }

        #endregion Methods 
    }
}
