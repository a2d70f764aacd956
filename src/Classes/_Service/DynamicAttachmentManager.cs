/*
 * Finds companion files for a PDF being processed by polling folders until each configured dynamic
 * attachment has matching files or its waiting time runs out. The constructor fixes which paths
 * are the sources, which are never matched, and registers one empty match list per attachment.
 * TryGetFileList refreshes the extracted data that fills placeholders in expected file names, then
 * calls WaitForCompletion. That method snapshots each source folder, matches the files already
 * there, and rescans once per second, matching only newly seen files, while a timer publishes
 * progress through IPCData. GetIsGroupComplete turns matches into per-attachment results under
 * existence and multi-match rules, and TryGetFileList returns the distinct sorted paths or an
 * error message.
 */
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;

namespace PDFShared.Classes._Service;

/// <summary>
/// Holds its own scan and match state, so one instance serves one wait; the waiting clock starts
/// when the instance is constructed.
/// </summary>
public class DynamicAttachmentManager
{

    /// <summary>
    /// Backing field of Cancelled; IsCancelled overwrites it with the current shutdown and
    /// post-processing state.
    /// </summary>
    private bool cancelled = false;
    private TaskObjects taskObjects;

    /// <summary>
    /// Progress timer, enabled at construction but without a handler until WaitForCompletion
    /// attaches Timer_Elapsed; System.Timers.Timer raises Elapsed on a thread-pool thread.
    /// </summary>
    private System.Timers.Timer timer;
    /// <summary>
    /// Counts completed scans: the initial scan makes it 1 and each loop pass adds 1.
    /// ShouldKeepWaiting forces at least one rescan, so the value reaches 2 before the loop can end
    /// on time alone.
    /// </summary>
    private int scanCount = 0;

    /// <summary>
    /// The keys are the set of configured attachments, and GetDynamicAttachments reads them from
    /// here; each value collects (path, attachment) pairs added by MatchFile. Duplicate attachments
    /// in the constructor list make Dictionary.Add throw.
    /// </summary>
    private Dictionary<DynamicAttachment, List<(string filepath, DynamicAttachment dynamicAttachment)>> matchesByDynamicAttachment = new Dictionary<DynamicAttachment, List<(string filepath, DynamicAttachment dynamicAttachment)>>();

    /// <summary>
    /// Starts as the task's results and is replaced in TryGetFileList before any matching;
    /// MatchFile uses it to resolve placeholders in expected file names.
    /// </summary>
    private List<DataExtractionResult> extractionResults = new List<DataExtractionResult>();

    /// <summary>
    /// MinValue means no file has matched yet, which blocks TryCheckGroupComplete from evaluating.
    /// </summary>
    private DateTime lastMatchTime = DateTime.MinValue;
    /// <summary>
    /// Set each time TryCheckGroupComplete goes on to a full evaluation, and compared with
    /// lastMatchTime there.
    /// </summary>
    private DateTime lastCheckTime = DateTime.UtcNow;
    /// <summary>
    /// Base for every waiting-time check and for the remaining seconds shown in progress.
    /// </summary>
    private DateTime startTime = DateTime.UtcNow;

    /// <summary>
    /// Paths already seen per (folder, search option) pair, so every file is passed to MatchFile at
    /// most once per folder key even though folders are rescanned.
    /// </summary>
    private Dictionary<(string topDirectory, SearchOption searchOption), HashSet<string>> knownFilesByFolder = new Dictionary<(string topDirectory, SearchOption searchOption), HashSet<string>>();
    /// <summary>
    /// Paths of the files being processed; MatchFile skips them so a source is never picked as its
    /// own attachment.
    /// </summary>
    private List<string> sourceFiles = new List<string>();

    public DynamicAttachmentManager(List<DynamicAttachment> dynamicAttachments, TaskObjects taskObjects)
    {
        this.taskObjects = taskObjects;

        extractionResults = taskObjects.ExtractionResults;

        // When files are processed as a group, every file of the primary subgroup is a source;
        // otherwise only the current PDF is.
        SubgroupInfo subgroupInfo = taskObjects.SubgroupInfos.FirstOrDefault(x => x.Ordinality == SubgroupInfo.Ordinalities.Primary);
        if (
            subgroupInfo != null
            && (taskObjects.Profile.FileGroup.ProcessFilesIndividually == false)
            )
        {
            sourceFiles = subgroupInfo.Files;
        }
        else
        {
            sourceFiles.Add(taskObjects.PDFInfo.CurrentPath.GetFullPath());
        }

        dynamicAttachments.ForEach(dynamicAttachment =>
        {
            matchesByDynamicAttachment.Add(key: dynamicAttachment, value: new List<(string filepath, DynamicAttachment dynamicAttachment)>());
        });

        // Fires every 100 ms; it only updates the progress text and runs alongside the waiting
        // loop.
        timer = new System.Timers.Timer()
        {
            Interval = 100,
            Enabled = true
        };

    }

    public bool Cancelled
    {
        get
        {
            return cancelled;
        }
        set
        {
            cancelled = value;
        }
    }

    /// <summary>
    /// Returns true with the distinct matched paths sorted by Sorting.GetFileListSorted, or false
    /// with errorMsg set. Failures in extraction, folder reading or completion all become
    /// exceptions caught below, so callers only check the return value.
    /// </summary>
    public bool TryGetFileList(out List<string> matchingFiles, out string errorMsg)
    {
        matchingFiles = new List<string>();
        errorMsg = string.Empty;

        bool retVal = true;
        try
        {
            // Extraction is redone here so placeholder values in expected file names reflect the
            // current profile and PDF.
            if (taskObjects.DataExtractionManager.TryGetDataExtractionResults(
                taskObjects.Profile,
                taskObjects.PDFInfo,
                out var extractionResults,
                out errorMsg
                ) == true)
            {
                this.extractionResults = extractionResults;
            }
            else
            {
                throw new Exception(errorMsg);
            }


            WaitForCompletion(out var filesByDynamicAttachment, out bool groupCompleted);

            if (groupCompleted == false)
            {
                // GetFailureMessage names the first MustExist attachment with no file, else the
                // first ReportError attachment with several; if neither applies, as after a
                // cancel, the message is empty.
                throw new Exception(GetFailureMessage(filesByDynamicAttachment));
            }

            // After ApplyMultiMatchHandling, newest and oldest handling leave one file per
            // attachment; Distinct removes a path matched by more than one attachment.
            matchingFiles =
                filesByDynamicAttachment.Values
                .SelectMany(x => x.fileList)
                .Distinct()
                .ToList()
                ;

            matchingFiles = Sorting.GetFileListSorted(matchingFiles);

        }
        catch (Exception ex)
        {
            errorMsg = ex.InnerException?.Message ?? ex.Message;

            // A cancel also lands here as a failure, but it is not written to the error log.
            if (Cancelled == false)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, ""));
            }
            retVal = false;
        }
        finally
        {
            // Runs on success and failure alike, so the progress timer stops and the shared
            // progress text is cleared whenever this method returns.
            StopTimer();
            IPCData.ResetSecondarySubgroupInfo();
        }

        return retVal;
    }

    public void StopTimer()
    {
        timer.Stop();
    }

    private void Timer_Elapsed(object sender, ElapsedEventArgs e)
    {
        // Counts distinct paths over all attachments, so a file matched by two attachments counts
        // once.
        int fileCount =   
            matchesByDynamicAttachment
                .SelectMany(x => x.Value)
                .Select(x => x.filepath)
                .Distinct()
                .Count();

        IPCData.SecondarySubgroupInfo =
                     "& "
                     + MsgOld.getMessage("mlbRecognizedMatchingFiles")
                     + ": "
                     + fileCount.ToString()
                     + " - "
                     + MsgOld.getMessage("mlbElapsedTime")
                     + ": "
                     + GetRemainingSeconds().ToString()
            ;
    }

    /// <summary>
    /// Must run once per instance; each call attaches Timer_Elapsed again. Example with every
    /// MaxWaitingTimeInSeconds at 0: initial scan sets scanCount to 1, ShouldKeepWaiting is still
    /// true, one pass checks, sleeps one second and rescans, scanCount becomes 2, the loop ends and
    /// the final evaluation decides.
    /// </summary>
    public void WaitForCompletion(out Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)> filesByDynamicAttachment, out bool groupCompleted)
    {
        filesByDynamicAttachment = new Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)>();
        timer.Elapsed += Timer_Elapsed;

        // The initial scan records files that already exist, and MatchKnownFiles then matches
        // them, so files present before waiting starts count as candidates too.
        ScanFoldersInitially();
        MatchKnownFiles();

        scanCount++;
        groupCompleted = false;
        while (
            groupCompleted == false
            && IsCancelled() == false
            && ShouldKeepWaiting()
        )
        {
            groupCompleted = TryCheckGroupComplete(filesByDynamicAttachment: out filesByDynamicAttachment);
            if (groupCompleted == false)
            {
                // Rescans happen at most once per second.
                SleepHelper.Instance.Sleep(milliseconds: 1000);
                if (IsCancelled() == false)
                {
                    ScanForNewFiles();

                }
                scanCount++;
            }
        }

        if (
            IsCancelled() == false &&
            groupCompleted == false
            )
        {
            // When time runs out without in-loop completion, this final evaluation decides; unlike
            // TryCheckGroupComplete it accepts attachments that have no match.
            groupCompleted = GetIsGroupComplete(filesByDynamicAttachment: out filesByDynamicAttachment);
        }
    }

    private static string GetFailureMessage(Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)> filesByDynamicAttachment)
    {
        DynamicAttachment firstFailing = 
            filesByDynamicAttachment.Keys
                .FirstOrDefault(dynamicAttachment =>
                {
            // Checked before the multi-match rule, so a missing required file is reported in
            // preference to a multiple-match error.
            return dynamicAttachment.ExistenceType == DynamicAttachment.ExistenceTypes.MustExist
            && filesByDynamicAttachment[dynamicAttachment].fileList.Any() == false
            ; });
        if (firstFailing != null)
        {
            return MsgOld.getMessage("mlbMatchingFileMissing") + ": " + firstFailing!.Name;
        }
        DynamicAttachment firstFailed =
                filesByDynamicAttachment.Keys
                .FirstOrDefault(dynamicAttachment =>
                {
                    return dynamicAttachment.MultiMatchHandling == DynamicAttachment.MultiMatchHandlings.ReportError
                    && filesByDynamicAttachment[dynamicAttachment].fileList.Count > 1
                    ;
                });
        if (firstFailed != null)
        {
            return MsgOld.getMessage("mlbMatchingFilesMultipleMatches") + ": " + firstFailed!.Name;
        }
        return string.Empty;
    }


    /// <summary>
    /// Enumerates each distinct (folder, search option) only once, even when several attachments
    /// share it. The key is added before enumeration, so a cancel mid-enumeration leaves a partial
    /// set of known files.
    /// </summary>
    private void ScanFoldersInitially()
    {
        var dynamicAttachments = GetDynamicAttachments();
        foreach (DynamicAttachment dynamicAttachment in dynamicAttachments)
        {
            SearchOption searchOption = GetSearchOption(dynamicAttachment: dynamicAttachment);

            string folder = GetSourceFolder(dynamicAttachment: dynamicAttachment);
            var key = (topDirectory: folder, searchOption: searchOption);

            if (knownFilesByFolder.ContainsKey(key) == false)
            {
                HashSet<string> knownFiles = new HashSet<string>();
                knownFilesByFolder.Add(key, knownFiles);

                DirectoryInfo directoryInfo;
                try
                {
                    directoryInfo = new DirectoryInfo(path: folder);
                }
                catch (Exception ex)
                {
                    // Only errors from the DirectoryInfo constructor are rewrapped here, with the
                    // folder path and the inner message when one exists.
                    throw new Exception(message: MsgOld.getMessage("mlbImpossibleReadingFolder") + ": " + folder + ": " + (ex.InnerException ?? ex).Message);
                }

                foreach (var fileInfo in directoryInfo.EnumerateFiles(searchPattern: "*.*", searchOption: searchOption))
                {
                    knownFiles.Add(fileInfo.FullName);

                    if (IsCancelled())
                    {
                        return;
                    }

                }

            }
        }
    }


    /// <summary>
    /// A blank or whitespace SourceFolder falls back to the folder of the current PDF.
    /// </summary>
    private string GetSourceFolder(DynamicAttachment dynamicAttachment)
    {
        var retVal = dynamicAttachment.SourceFolder;

        if (
            string.IsNullOrWhiteSpace(retVal)
            )
        {
            retVal = taskObjects.PDFInfo.CurrentPath.FolderPath;
        }
        return retVal;
    }


    private void MatchKnownFiles()
    {
        foreach (var folderKey in knownFilesByFolder.Keys)
        {
            foreach (string filePath in knownFilesByFolder[folderKey])
            {
                MatchFile(folderKey: folderKey, filePath: filePath);
            }
        }
    }

    /// <summary>
    /// Relies on ScanFoldersInitially having registered every folder key; the dictionary indexer
    /// throws KeyNotFoundException for an unregistered one. Only paths not yet in the known set are
    /// matched.
    /// </summary>
    private void ScanForNewFiles()
    {
        var dynamicAttachments = GetDynamicAttachments();
        foreach (DynamicAttachment dynamicAttachment in dynamicAttachments)
        {
            SearchOption searchOption = GetSearchOption(dynamicAttachment: dynamicAttachment);

            string folder = GetSourceFolder(dynamicAttachment: dynamicAttachment);

            var key = (topDirectory: folder, searchOption: searchOption);

            HashSet<string> knownFiles = knownFilesByFolder[key];

            DirectoryInfo directoryInfo;
            try
            {
                directoryInfo = new DirectoryInfo(path: folder);
            }
            catch (Exception ex)
            {
                throw new Exception(message: MsgOld.getMessage(key: "mlbImpossibleReadingFolder") + ": " + folder + ": " + (ex.InnerException ?? ex).Message);
            }

            foreach (var fileInfo in directoryInfo.EnumerateFiles(searchPattern: "*.*", searchOption: searchOption))
            {
                string filePath = fileInfo.FullName;
                if (knownFiles.Contains(filePath) == false)
                {
                    knownFiles.Add(filePath);
                    MatchFile(folderKey: key, filePath: filePath);
                }

                if (IsCancelled())
                {
                    return;
                }

            }


        }
    }

    /// <summary>
    /// A file is tested against every attachment whose source folder and search option equal the
    /// key exactly as strings; the source-file check is an exact string comparison. Any error
    /// becomes an exception naming the file.
    /// </summary>
    private void MatchFile((string topDirectory, SearchOption searchOption) folderKey, string filePath)
    {
        if (sourceFiles.Contains(filePath))
        {
            return;
        }

        try
        {
            var dynamicAttachments = GetDynamicAttachments();

            foreach (DynamicAttachment dynamicAttachment in dynamicAttachments)
            {
                var folder = GetSourceFolder(dynamicAttachment: dynamicAttachment);
                var searchOption = GetSearchOption(dynamicAttachment: dynamicAttachment);
                if (
                    folder == folderKey.topDirectory
                    && searchOption == folderKey.searchOption
                    )
                {
                    // Placeholders in the configured name are filled from the current extraction
                    // results, so the expected name can depend on data read from the PDF.
                    var expectedFilename = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(
                        dynamicAttachment.Filename,
                        extractionResults
                        );

                    var fileName = Path.GetFileName(path: filePath);

                    bool isMatch = false;
                    // Operators other than Contains and IsEqualTo leave isMatch false, so such
                    // attachments never match.
                    switch (dynamicAttachment.ComparisonOperator)
                    {
                        case DynamicAttachment.ComparisonOperators.Contains:
                            isMatch = Filter.IsValidProperty(
                                filterCondition: expectedFilename,
                                itemValue: fileName,
                                comparisonOperator: Filter.ComparisonOperators.Contains,
                                substitutesIncluded: false
                                );
                            break;
                        case DynamicAttachment.ComparisonOperators.IsEqualTo:
                            // Ordinal and case-insensitive on the file name only, e.g. expected
                            // "Invoice_42.pdf" matches "INVOICE_42.PDF" in the folder.
                            isMatch = expectedFilename.Equals(fileName, StringComparison.OrdinalIgnoreCase);
                            break;
                    }

                    if (isMatch)
                    {
                        var matches = matchesByDynamicAttachment[dynamicAttachment];
                        var match = (filePath, dynamicAttachment);
                        matches.Add(match);
                        matchesByDynamicAttachment[dynamicAttachment] = matches;
                        // Moves the timestamp that TryCheckGroupComplete compares with
                        // lastCheckTime.
                        lastMatchTime = DateTime.UtcNow;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(message: MsgOld.getMessage(key: "mlbImpossibleReadingFile") + ": " + Path.GetFileName(path: filePath) + ": " + (ex.InnerException ?? ex).Message);
        }
    }

    private int GetRemainingSeconds()
    {
        // Uses the longest wait of all attachments. Example: a 30 second maximum started 12.4
        // seconds ago gives 17.6, rounded up to 18; past the deadline the result is clamped to 0.
        // Max throws on an empty attachment set.
        var retVal = (int)Math.Ceiling((double)(startTime.AddSeconds(GetDynamicAttachments().Max(x => x.MaxWaitingTimeInSeconds)) - DateTime.UtcNow).TotalSeconds);
        if (retVal <= 0)
        {
            return 0;
        }
        return retVal;
    }

    /// <summary>
    /// Evaluates only when every attachment has at least one match, the wait of every
    /// non-ReportError attachment is over, some file has matched, and lastMatchTime differs from
    /// lastCheckTime; otherwise it returns false with an empty dictionary.
    /// </summary>
    private bool TryCheckGroupComplete(out Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)> filesByDynamicAttachment)
    {
        filesByDynamicAttachment = new Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)>();
        if (
            matchesByDynamicAttachment.Any(entry => entry.Value.Any() == false)
            || GetDynamicAttachments().All(IsWaitingTimeOver) == false
            || lastMatchTime == DateTime.MinValue
            || lastMatchTime == lastCheckTime
            )
        {
            return false;
        }

        else
        {
            lastCheckTime = DateTime.UtcNow;
            return GetIsGroupComplete(filesByDynamicAttachment: out filesByDynamicAttachment);
        }
    }




/// <summary>
/// Each attachment starts as MatchingFile or NoFile from its distinct paths, and the two rule
/// passes then rewrite results. The group is complete only when no MissingFile or MultiMatchError
/// remains and at least one attachment exists; with none, this returns false.
/// </summary>
protected bool GetIsGroupComplete(out Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)> filesByDynamicAttachment)
    {
        filesByDynamicAttachment = new Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)>();
        foreach (var dynamicAttachment in GetDynamicAttachments())
        {
            var fileList=
                matchesByDynamicAttachment[dynamicAttachment]
                .Select(match => match.filepath)
                .ToHashSet();

            filesByDynamicAttachment.Add(key: dynamicAttachment, value: ((fileList.Any()
                ? DynamicAttachment.Results.MatchingFile
                : DynamicAttachment.Results.NoFile)
                , fileList));
        }

        MarkMissingFiles(filesByDynamicAttachment: filesByDynamicAttachment);
        ApplyMultiMatchHandling(filesByDynamicAttachment: filesByDynamicAttachment);

        var groupCompleted = filesByDynamicAttachment.Values
            .All(x =>
            x.Item1 == DynamicAttachment.Results.MatchingFile
            || x.Item1 == DynamicAttachment.Results.NoFile
            );

        if (GetDynamicAttachments().Any() && groupCompleted == false)
        {
            return false;
        }

        if (
            GetDynamicAttachments().Any() == true
            && groupCompleted == true
            )
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Only the result changes; the empty file list stays so GetFailureMessage can still detect the
    /// attachment.
    /// </summary>
    private void MarkMissingFiles(Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)> filesByDynamicAttachment)
    {
        GetDynamicAttachments()
            .Where(dynamicAttachment =>
            {
                return dynamicAttachment.ExistenceType == DynamicAttachment.ExistenceTypes.MustExist
            && filesByDynamicAttachment[dynamicAttachment].fileList.Any() == false
            ; }).ToList()
            .ForEach(x =>
            {
                filesByDynamicAttachment[x] = (DynamicAttachment.Results.MissingFile, filesByDynamicAttachment[x].fileList);
            });
    }


    private void ApplyMultiMatchHandling(Dictionary<DynamicAttachment, (DynamicAttachment.Results, HashSet<string> fileList)> filesByDynamicAttachment)
    {
        GetDynamicAttachments()
            .Where(dynamicAttachment =>
            {
                return dynamicAttachment.MultiMatchHandling == DynamicAttachment.MultiMatchHandlings.ReportError
            && filesByDynamicAttachment[dynamicAttachment].fileList.Count > 1
            ; }).ToList()
            .ForEach(x =>
            {
                // The result changes but all matched paths are kept, so GetFailureMessage still
                // sees more than one.
                filesByDynamicAttachment[x] = (DynamicAttachment.Results.MultiMatchError, filesByDynamicAttachment[x].fileList);
            });

        GetDynamicAttachments()
            .Where(dynamicAttachment =>
            {
                return dynamicAttachment.MultiMatchHandling == DynamicAttachment.MultiMatchHandlings.ProcessNewestFile
            && filesByDynamicAttachment[dynamicAttachment].fileList.Count > 1
            ; }).ToList()
            .ForEach(x =>
            {
                // Keeps only the file with the latest last-write time, reduced to a single-entry
                // set and marked MatchingFile.
                filesByDynamicAttachment[x] = (DynamicAttachment.Results.MatchingFile
                    , new HashSet<string>() { filesByDynamicAttachment[x].fileList.OrderBy(f => File.GetLastWriteTime(f)).Last() }
                    );
            });

        GetDynamicAttachments()
            .Where(dynamicAttachment =>
            {
                return dynamicAttachment.MultiMatchHandling == DynamicAttachment.MultiMatchHandlings.ProcessOldestFile
            && filesByDynamicAttachment[dynamicAttachment].fileList.Count > 1
            ; }).ToList()
            .ForEach(x =>
            {
                filesByDynamicAttachment[x] = (DynamicAttachment.Results.MatchingFile
                , new HashSet<string>() { filesByDynamicAttachment[x].fileList.OrderBy(f => File.GetLastWriteTime(f)).First() }
                );
            });
    }


    /// <summary>
    /// Recomputed on every call and stored into Cancelled, so the flag reflects the latest shutdown
    /// or post-processing request.
    /// </summary>
    private bool IsCancelled()
    {
        Cancelled = ShutdownWatcher.Instance.IsShuttingDown || IsPostProcessingCancelled();
        return Cancelled;
    }

    protected List<DynamicAttachment> GetDynamicAttachments()
    {
        return matchesByDynamicAttachment.Keys.ToList();
    }

    /// <summary>
    /// True while any attachment is inside its wait, or until scanCount reaches 2, so at least one
    /// rescan happens even with zero waiting times.
    /// </summary>
    private bool ShouldKeepWaiting()
    {
        return
            GetDynamicAttachments().Any(dynamicAttachment => IsWithinWaitingTime(dynamicAttachment: dynamicAttachment))
            || HasScannedAtLeastTwice() == false;
    }

    private bool HasScannedAtLeastTwice()
    {
        return scanCount >= 2;
    }

    /// <summary>
    /// Always top directory only, whatever the attachment's settings, so subfolders are never
    /// searched.
    /// </summary>
    private SearchOption GetSearchOption(DynamicAttachment dynamicAttachment)
    {
        return SearchOption.TopDirectoryOnly;
    }


    private bool IsWaitingTimeOver(DynamicAttachment dynamicAttachment)
    {
        // ReportError attachments never hold up completion, while other handlings wait their full
        // time to gather candidates before the newest or oldest is chosen.
        if (dynamicAttachment.MultiMatchHandling == DynamicAttachment.MultiMatchHandlings.ReportError)
        {
            return true;
        }
        else
        {
            return (DateTime.UtcNow - startTime).TotalSeconds >= dynamicAttachment.MaxWaitingTimeInSeconds;
        }
    }

    private bool IsPostProcessingCancelled()
    {
        // Only a Subsequent process type honours the post-processing cancel flag.
        return
            taskObjects.ProcessType == ProcessedItem.ItemProcessType.Subsequent
            && IPCData.CancelPostProcessing;
    }

    private bool IsWithinWaitingTime(DynamicAttachment dynamicAttachment)
    {
        // Strictly less than the limit, so an attachment with a 0 second wait is never within its
        // waiting time.
        return ((DateTime.UtcNow - startTime).TotalSeconds < dynamicAttachment.MaxWaitingTimeInSeconds);
    }

}
