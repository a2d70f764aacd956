/*
 * Builds a readable report of what happened to one processed PDF. ReadFrom stores the PDF info and
 * the processed item, picks a localized processing-type label, and fills each string property from
 * one of the item's task-data lists. AddProcessedFilename turns each list into newline-separated
 * lines: a status prefix, the success detail only when the task has no error message, then the
 * error text. CopyToClipboard pairs localized labels with these strings and puts every non-empty
 * pair on the clipboard. ReadFrom must run first, because the Get methods read the _ProcessedItem
 * it sets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace PDFShared.Classes
{
  public class ReportItem
  {
    /// <summary>
    /// Set only by ReadFrom; every list-based Get method walks this item's task lists.
    /// </summary>
    private ProcessedItem _ProcessedItem;
    private TaskData.TaskProcessStatus _ProcessStatus;

    public ReportItem() { }

    public PDFInfo PDFInfo { get; set; }

    public DateTime ProcessedDate { get; set; }
    public string ProfileName { get; set; }
    public string ProcessingType { get; set; }
    public string OriginalFullPath { get; set; }

    public string PartialDocuments_Split { get; set; }
    public string StoredAttachments { get; set; }
    public string StoredExtracts { get; set; }

    public string PrintedFiles { get; set; }
    public string CopiedFiles { get; set; }
    public string MovedFiles { get; set; }
    public string OCRedFiles { get; set; }
    public string MergedFiles { get; set; }
    public string RenamedFiles { get; set; }
    public string FileRecipients { get; set; }
    public string DeletedFiles { get; set; }
    public string ChangedFileProtections { get; set; }
    public string TemplatesUsed { get; set; }
    public string FurtherProcessedFiles { get; set; }
    public string Notifications { get; set; }

    /// <summary>
    /// With attach true the text is "extra - path", otherwise just the path. Trimming dashes and
    /// spaces from both ends removes the separator when extra is empty: extra "" and path "a.pdf"
    /// give " - a.pdf", which becomes "a.pdf". A null path with attach false ends up as an empty
    /// string.
    /// </summary>
    private string SanitizeExtraFileInfo(bool attach, string path, string extra)
    {
      var fileInfo = attach ? extra + " - " + path : path;
      if (fileInfo == null)
        fileInfo = String.Empty;

      return fileInfo.Trim(new char[] { '-', ' ' });
    }

    /// <summary>
    /// Returns this so construction and filling can be chained. The fields must be assigned before
    /// the Get calls below, which read _ProcessedItem.
    /// </summary>
    public ReportItem ReadFrom(PDFInfo pdfInfo, ProcessedItem processedItem, TaskData.TaskProcessStatus processStatus)
    {
      PDFInfo = pdfInfo;

      _ProcessedItem = processedItem;
      _ProcessStatus = processStatus;

      // Regular maps to the normal label and Retry to the retry label. Any other process type
      // falls through to the simulated label.
      ProcessingType = _ProcessedItem.ProcessType == ProcessedItem.ItemProcessType.Regular
        ? Localization.PDFShared.ProcessingTypes.Normal()
        : _ProcessedItem.ProcessType == ProcessedItem.ItemProcessType.Retry
          ? Localization.PDFShared.ProcessingTypes.Retry()
          : Localization.PDFShared.ProcessingTypes.Simulated();

      ProcessedDate = processedItem.ProcessedDate;
      ProfileName = processedItem.ProfileName;
      OriginalFullPath = PDFInfo.OriginalPath.GetFullPath();

      PartialDocuments_Split = GetPartialDocuments_Split();

      StoredAttachments = GetStoredAttachments();
      StoredExtracts = GetStoredExtracts();

      PrintedFiles = GetPrintedFiles();
      CopiedFiles = GetCopiedFiles();
      OCRedFiles = GetOCRedFiles();
      MergedFiles = GetMergedFiles();
      MovedFiles = GetMovedFiles();
      RenamedFiles = GetRenamedFiles();
      FileRecipients = GetSendEmailFiles();
      DeletedFiles = GetDeletedFiles();
      ChangedFileProtections = GetChangedFileProtections();
      FurtherProcessedFiles = GetFurtherProcesssedFiles();
      TemplatesUsed = GetUsedTemplates();
      Notifications = GetNotifications();

      return this;
    }

    /// <summary>
    /// Filenames is passed by ref so each call appends to the caller's accumulated text. A newline
    /// goes before every entry except the first, so entries are separated rather than terminated.
    /// When ErrorMessage holds text, the success detail is dropped and the line becomes prefix, " -
    /// ", then the error text.
    /// </summary>
    private void AddProcessedFilename(ref string filenames, TaskData data, string addition)
    {
      if (!string.IsNullOrEmpty(filenames))
        filenames += Environment.NewLine;

      var successInfo = string.IsNullOrWhiteSpace(data.ErrorMessage)
        ? addition
        : string.Empty;

      filenames += data.GetReportDataProcessStatusPrefix() + " - " + successInfo + data.GetReportDataErrorMessage();
    }

    /// <summary>
    /// Joins the metadata attachment names with newlines, with no trailing newline. Returns an
    /// empty string when there are none.
    /// </summary>
    public string GetAttachmentNames()
    {
      string attNames = string.Empty;
      foreach (var attName in PDFInfo.Metadata.AttachmentNames)
      {
        if (!string.IsNullOrEmpty(attNames))
          attNames += Environment.NewLine;

        attNames += attName;
      }

      return attNames;
    }

    private string GetPartialDocuments_Split()
    {
      var filenames = string.Empty;
      // One line per split task, using its destination. An empty list yields an empty string, and
      // CopyToClipboard then omits this section.
      foreach (var taskData in _ProcessedItem.DataListSplit)
      {
        AddProcessedFilename(ref filenames, taskData, taskData.Destination);
      }

      return filenames;
    }

    public string GetStoredAttachments()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListSaveAttachments)
      {
        AddProcessedFilename(ref filenames, taskData, taskData.Destination);
      }

      return filenames;
    }

    public string GetStoredExtracts()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListSaveExtract)
      {
        AddProcessedFilename(ref filenames, taskData, taskData.Destination);
      }

      return filenames;
    }

    private string GetPrintedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListPrint)
      {
        // The printer name goes before the file name. A task with no printer name shows only the
        // file name.
        AddProcessedFilename(ref filenames, taskData, SanitizeExtraFileInfo(true, taskData.FileName, taskData.PrinterName));
      }

      return filenames;
    }

    private string GetCopiedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListCopy)
      {
        // The suffix is added only when the task has additional file names. It holds the pattern
        // description and those names joined by ", ".
        var replacements = taskData.AdditionalFileNames.Any()
          ? " + " + PDFShared.PatternReplaceHandler.GetDescriptionOfPatterns() + ": " + string.Join(", ", taskData.AdditionalFileNames) + ")"
          : string.Empty;

        AddProcessedFilename(ref filenames, taskData, taskData.Destination + replacements);
      }

      return filenames;
    }

    private string GetMovedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListMove)
      {
        // Builds the same suffix as copied files, but from the move tasks' additional file names.
        var replacements = taskData.AdditionalFileNames.Any()
          ? " + " + PDFShared.PatternReplaceHandler.GetDescriptionOfPatterns() + ": " + string.Join(", ", taskData.AdditionalFileNames) + ")"
          : string.Empty;

        AddProcessedFilename(ref filenames, taskData, taskData.Destination + replacements);
      }

      return filenames;
    }

    private string GetOCRedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListOCR)
      {
        AddProcessedFilename(ref filenames, taskData, taskData.Destination);
      }

      return filenames;
    }

    private string GetMergedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListMerge)
      {
        AddProcessedFilename(ref filenames, taskData, taskData.Destination);
      }

      return filenames;
    }

    private string GetRenamedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListRename)
      {
        // Rename entries report the new name instead of a destination path.
        AddProcessedFilename(ref filenames, taskData, taskData.NewName);
      }

      return filenames;
    }

    private string GetSendEmailFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListSendEmail)
      {
        // Only the file-name part of each extra attachment path is listed; directories are
        // dropped.
        var attPaths = taskData.AdditionalAttachmentFilePaths.Select(p => Path.GetFileName(p)).ToList();
        var replacements = attPaths.Any()
          ? " + " + PDFShared.PatternReplaceHandler.GetDescriptionOfPatterns() + ": " + string.Join(", ", attPaths) + ")"
          : string.Empty;

        AddProcessedFilename(ref filenames, taskData, taskData.RecipientEmailAddress + replacements);
      }

      return filenames;
    }

    private string GetDeletedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListDelete)
      {
        // Every delete entry carries the same localized "source deleted" text instead of a path.
        AddProcessedFilename(ref filenames, taskData, Localization.PDFShared.ReportItem.SourceFileDeleted());
      }

      return filenames;
    }

    private string GetChangedFileProtections()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListChangeFileProtection)
      {
        // Each entry describes the protection changes reported by the task itself.
        AddProcessedFilename(ref filenames, taskData, taskData.GetDescriptionOfAdjustments());
      }

      return filenames;
    }

    private string GetUsedTemplates()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListUseTemplate)
      {
        AddProcessedFilename(ref filenames, taskData, taskData.Destination);
      }

      return filenames;
    }

    private string GetFurtherProcesssedFiles()
    {
      var filenames = string.Empty;
      foreach (var taskData in _ProcessedItem.DataListFurtherProcess)
      {
        AddProcessedFilename(ref filenames, taskData, taskData.Destination);
      }

      return filenames;
    }

    private string GetNotifications()
    {
      var filenames = string.Empty;
      // Only entries of type Notify are reported; other notify-list entries are skipped.
      foreach (var taskData in _ProcessedItem.DataListNotify.Where(m => m.Type == TaskDataNotify.Types.Notify))
      {
        // Recipients are joined by ", " and shown after the notification description.
        AddProcessedFilename(ref filenames, taskData, SanitizeExtraFileInfo(true, string.Join(", ", taskData.Recipients), taskData.GetNotificationDescription()));
      }

      return filenames;
    }

    public void CopyToClipboard()
    {
      // This array and the values array below are parallel: label i belongs to value i. A new
      // report field must be added to both at the same position.
      var names = new string[]
      {
        Localization.PDFShared.ReportItem.ProfileName(),
        Localization.PDFShared.ReportItem.ProcessingType(),
        Localization.PDFShared.ReportItem.ProcessedDate(),

        Localization.PDFShared.ReportItem.FilePath(),
        Localization.PDFShared.ReportItem.NewFilePath(),

        Localization.PDFShared.ReportItem.Attachments(),

        Localization.PDFShared.ReportItem.FileSize(),

        Localization.PDFShared.ReportItem.PartialDocuments_Split(),

        Localization.PDFShared.ReportItem.StoredAttachments(),
        Localization.PDFShared.ReportItem.StoredExtracts(),

        Localization.PDFShared.ReportItem.PrintedFiles(),
        Localization.PDFShared.ReportItem.OCRedFiles(),
        Localization.PDFShared.ReportItem.MergedFiles(),
        Localization.PDFShared.ReportItem.CopiedFiles(),
        Localization.PDFShared.ReportItem.MovedFiles(),
        Localization.PDFShared.ReportItem.RenamedFiles(),
        Localization.PDFShared.ReportItem.FurtherProcessedFiles(),
        Localization.PDFShared.ReportItem.SentFiles(),
        Localization.PDFShared.ReportItem.DeletedFiles(),
        Localization.PDFShared.ReportItem.ChangedFileProtections(),
        Localization.PDFShared.ReportItem.TemplatesUsed(),
        Localization.PDFShared.ReportItem.Notifications()
    };

      // The new path is blanked whenever DeletedFiles has any text, since the file no longer
      // exists there. Attachments always show, falling back to a localized "none" text. The size
      // is bytes divided by 1024, rounded with Math.Round's default to-even rule: 1536 bytes gives
      // 1.5 and becomes 2 KB, 2560 bytes gives 2.5 and also becomes 2 KB. The format adds
      // thousands separators, as in "1,234 KB".
      var values = new string[]
      {
        ProfileName,
        ProcessingType,
        ProcessedDate.ToString(),
        PDFInfo.OriginalPath.GetFullPath(),
        DeletedFiles.Any() ? String.Empty : PDFInfo.CurrentPath.GetFullPath(),
        PDFInfo.Metadata.AttachmentNames.Any() ? string.Join(Environment.NewLine, PDFInfo.Metadata.AttachmentNames) : Localization.PDFShared.ReportItem.NoAttachmentText(),
        (Math.Round(PDFInfo.FileSize / 1024M)).ToString("#,##0") + " KB",

        PartialDocuments_Split,
        StoredAttachments,
        StoredExtracts,

        PrintedFiles,
        OCRedFiles,
        MergedFiles,
        CopiedFiles,
        MovedFiles,
        RenamedFiles,
        FurtherProcessedFiles,
        FileRecipients,
        DeletedFiles,
        ChangedFileProtections,
        TemplatesUsed,
        Notifications
    };

      var clipText = string.Empty;
      // Iterates by names.Length, so values must be at least as long as names.
      for (int i = 0; i < names.Length; i++)
      {
        // Null or empty values are skipped, so actions that did not occur add no heading. Each
        // printed section is the label and a colon, the value on the next line, then a blank line.
        if (!String.IsNullOrEmpty(values[i]))
        {
          clipText += names[i] + ":" + Environment.NewLine + values[i] + Environment.NewLine + Environment.NewLine;
        }
      }

      // The date and size values always produce text, so clipText is never empty here. Windows
      // Forms clipboard access needs the calling thread to be in a single-threaded apartment.
      Clipboard.SetText(clipText);
    }
  }
}
