/*
 * Runs one file task on a PDF and records the result on the task-data object. The task can rename,
 * move, copy, OCR, save attachments, extract to CSV, merge, split or fill a template. PerformTask
 * calls ProcessTask, which works out the destination path and applies the storage manager's rule
 * for an existing file. It then goes through the first BackupFunctionality overload, which picks
 * the operation by the task's settings type. The second overload creates the target folder, runs
 * the operation and counts it a success only if the destination file exists afterwards. Operations
 * that change the file's location update taskObjects.PDFInfo so that later tasks work on the new
 * path.
 */
using CsvHelper;
using CsvHelper.Configuration;
using IronOcr;
using Patagames.Pdf;
using Patagames.Pdf.Net;
using PDFShared.Classes._CustomExceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PDFShared.Classes._Service;
using PDFShared.Classes._Data;
using Decryption;
using System.Security.Cryptography;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net.Exceptions;
using System.ComponentModel;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Stateless service: every working member is static, and a task's state travels only in the
    /// TaskObjects and IGetTaskDestination arguments passed along the call chain.
    /// </summary>
    public class FileOperator
    {
        public FileOperator()
        {

        }

        /// <summary>
        /// Returns true only when the status is Success. Other outcomes, such as Error or
        /// NotOverwritten, give false, and the caller reads ErrorMessage and Destination from
        /// taskData.
        /// </summary>
        public static bool PerformTask(TaskObjects taskObjects, IGetTaskDestination taskData)
        {
            // ProcessTask reports through taskData's status instead of throwing, so the status
            // must be read after this call returns.
            ProcessTask(taskObjects, taskData);
            return taskData.ProcessStatus == TaskData.TaskProcessStatus.Success;
        }

        private static void ProcessTask(TaskObjects taskObjects, IGetTaskDestination taskData)
        {
            IGetTaskDestination getTaskData = taskData;
            // The status starts as Error, so every path that does not reach an explicit Success is
            // reported as a failure. This covers thrown exceptions, unmatched task types and
            // operations that leave no destination file.
            getTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;

            StorageManager storageManager = taskObjects.StorageManager;

            try
            {
                // The storage manager builds the full target path from the profile's storage
                // configuration. All later steps read and may rewrite this Destination.
                getTaskData.Destination = storageManager.GetStoragePathCombined(taskObjects.StorageManagerConfig);

                // A template written out as its own file keeps the template's file type. For
                // example, a template "form.xml" turns a computed "out.pdf" into "out.xml".
                // Embedded templates keep the PDF path because they save the PDF itself.
                if (taskObjects.Task is TaskSettingsUseTemplate taskSettingsUseTemplate
                    && !taskSettingsUseTemplate.TemplateManager.EmbedFile)
                {
                    string extension = System.IO.Path.GetExtension(taskSettingsUseTemplate.TemplateManager.TemplateFilePath);
                    getTaskData.Destination = System.IO.Path.ChangeExtension(getTaskData.Destination, extension);
                }

                // The existing-file rules below apply only when something already sits at the
                // destination. Otherwise the task runs directly at the end of the try block.
                if (System.IO.File.Exists(getTaskData.Destination))
                {
                    // When OCR or rename targets the file's own current path, it is not treated as
                    // a conflict. Deleting or renumbering here would remove or sidestep the very
                    // file being processed.
                    bool isOCRTaskOverwritingItself = taskObjects.Task is TaskSettingsOCR && getTaskData.Destination == taskObjects.PDFInfo.CurrentPath.GetFullPath();
                    bool isRenameTaskOverwritingItself = taskObjects.Task is TaskSettingsRename && getTaskData.Destination == taskObjects.PDFInfo.CurrentPath.GetFullPath();

                    // A collective CSV file is meant to be appended to on every run, so its
                    // existence is not a conflict either.
                    bool isCSVExtractionTaskAccumulating = taskObjects.Task is TaskSettingsSaveExtract taskSettingsSaveExtract
                                                           && taskSettingsSaveExtract.ExtractManager.CSVCollectiveFile;

                    // If any of the three exemptions holds, the existing-file options are skipped
                    // and execution falls through to the plain run at the end.
                    if (!isOCRTaskOverwritingItself && !isRenameTaskOverwritingItself && !isCSVExtractionTaskAccumulating)
                    {
                        switch (storageManager.ExistsOption)
                        {
                            case StorageManager.FileExistsOption.Overwrite:
                                // Overwrite deletes the old file before running the task. If the
                                // delete fails, the task is not run and the delete exception's
                                // message becomes the error.
                                if (FileHelper.TryDeleteFile(getTaskData.Destination, out System.Exception exception))
                                {
                                    if (BackupFunctionality(taskObjects, getTaskData))
                                        getTaskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
                                }
                                else
                                {
                                    getTaskData.ErrorMessage = exception.Message;
                                    getTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                                    ErrorLog.Instance.Add(new ErrorLogItem(exception, string.Empty));
                                }
                                break;

                            case StorageManager.FileExistsOption.AddNumbering:
                                // Numbering changes Destination to a free numbered variant before
                                // running, so the existing file is left untouched.
                                getTaskData.Destination = StorageManager.GetFilenameWithNumber(getTaskData.Destination);
                                if (BackupFunctionality(taskObjects, getTaskData))
                                    getTaskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
                                break;

                            case StorageManager.FileExistsOption.AddDateProcessed:
                                // The ExistsOption is passed to the helper, which is how date-only
                                // and date-with-time naming share one call.
                                getTaskData.Destination = StorageManager.GetFilenameWithDateProcessed(getTaskData.Destination, storageManager.ExistsOption, taskObjects.ProcessDate);
                                if (BackupFunctionality(taskObjects, getTaskData))
                                    getTaskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
                                break;

                            case StorageManager.FileExistsOption.AddTimeProcessed:
                                // Same call as the date case. Here the helper receives
                                // AddTimeProcessed through ExistsOption.
                                getTaskData.Destination = StorageManager.GetFilenameWithDateProcessed(getTaskData.Destination, storageManager.ExistsOption, taskObjects.ProcessDate);
                                if (BackupFunctionality(taskObjects, getTaskData))
                                    getTaskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
                                break;

                            case StorageManager.FileExistsOption.Cancel:
                                // Cancel runs nothing and reports NotOverwritten, which
                                // PerformTask turns into false.
                                getTaskData.ProcessStatus = TaskData.TaskProcessStatus.NotOverwritten;
                                break;
                        }

                        // This return stops the conflict path from also reaching the unconditional
                        // run below, which would run the task a second time.
                        return;
                    }
                }

                // Reached when there is no existing file or when one of the exemptions applies.
                if (BackupFunctionality(taskObjects, getTaskData))
                    getTaskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
            }
            catch (Exception exception)
            {
                // The inner exception's message is preferred because it usually names the concrete
                // cause behind a wrapper exception.
                getTaskData.ErrorMessage = (exception.InnerException ?? exception).Message;
                ErrorLog.Instance.Add(new ErrorLogItem(exception, string.Empty));
            }
        }



        /// <summary>
        /// Dispatches on the runtime type of the task settings. Each branch pairs the operation
        /// with the event-log prefix used in its failure message.
        /// </summary>
        private static bool BackupFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            if (taskObjects.Task is TaskSettingsRename)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.RenameTo, RenameFunctionality);
            else if (taskObjects.Task is TaskSettingsMove)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.MoveTo, MoveFunctionality);
            else if (taskObjects.Task is TaskSettingsCopy)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.CopyTo, CopyFunctionality);
            else if (taskObjects.Task is TaskSettingsOCR)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.OCRTo, OCRFunctionality);
            else if (taskObjects.Task is TaskSettingsSaveAttachments)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.SaveAttachmentTo, SaveAttachmentFunctionality);
            else if (taskObjects.Task is TaskSettingsSaveExtract)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.ExtractTo, SaveExtractFunctionality);
            else if (taskObjects.Task is TaskSettingsMerge)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.MergeTo, MergeFunctionality);
            else if (taskObjects.Task is TaskSettingsSplit)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.SplitTo, SplitFunctionality);
            else if (taskObjects.Task is TaskSettingsUseTemplate)
                return BackupFunctionality(taskObjects, getTaskData, EventLogMessages.CreateWith, UseTemplateFunctionality);

            // For a settings type not listed above, nothing runs. The status stays at the Error
            // value set by ProcessTask, and no ErrorMessage is written.
            return false;
        }

        /// <summary>
        /// Runs one file operation and decides success by whether the destination file exists
        /// afterwards, not by the operation's return. An operation that returns without writing
        /// therefore counts as a failure with the prepared message.
        /// </summary>
        private static bool BackupFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData, string eventlogMessage, FileFunctionality fileFunctionality)
        {
            bool backupExists = false;

            // The failure message is built up front from the event-log prefix and the file's
            // current path. This captures the path before an operation such as rename or move
            // changes PDFInfo.
            string errorMessage = string.Format(eventlogMessage + "Ursprungsdatei wird gesichert als «{0}».", taskObjects.PDFInfo.CurrentPath.GetFullPath());
            try
            {
                // Creating the destination folder is the only step here that returns early. A
                // failure here skips the operation entirely and reports the raw exception message
                // instead of the prepared one.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(getTaskData.Destination));
            }
            catch (Exception exception)
            {
                getTaskData.ErrorMessage = (exception.InnerException ?? exception).Message;
                ErrorLog.Instance.Add(new ErrorLogItem(exception, string.Empty));
                return false;
            }

            try
            {
                fileFunctionality.Invoke(taskObjects, getTaskData);
                // Success is tested on disk. An operation that returns early, such as split
                // without splitting data, leaves no file and so reports failure.
                backupExists = System.IO.File.Exists(getTaskData.Destination);
            }
            catch (IgnoreFileException)
            {
                // An ignored file counts as a success. Destination then holds the "file ignored"
                // event text instead of a path, so callers show that text.
                getTaskData.Destination = EventLogMessages.FileIgnored;
                backupExists = true;
            }
            catch (Exception exception)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(exception, string.Empty));
                // Any other exception is logged and its message appended to the prepared text.
                // backupExists stays false, so the method returns false.
                errorMessage += "; Fehlermeldung: " + (exception.InnerException ?? exception).Message;
            }

            if (!backupExists)
            {
                getTaskData.ErrorMessage = errorMessage;
            }

            return backupExists;
        }

        /// <summary>
        /// Renames the file to Destination and then points PDFInfo at the new name, so later tasks
        /// in the same run open the renamed file.
        /// </summary>
        private static void RenameFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            string oldName = taskObjects.PDFInfo.CurrentPath.GetFullPath();
            string newName = getTaskData.Destination;

            // FileHelper receives the rename task's DateManager, which controls the file dates
            // applied during the rename.
            FileHelper.RenameFile(oldName, newName, (taskObjects.Task as TaskSettingsRename).DateManager, taskObjects);

            string oldFilename = System.IO.Path.GetFileName(oldName);
            string newFilename = System.IO.Path.GetFileName(newName);

            // Only FileName changes, because ProcessTask's destination for a rename keeps the file
            // in its folder path as computed by the storage manager.
            taskObjects.PDFInfo.CurrentPath.FileName = newFilename;
            // The modified date is reread from disk after the rename because the date manager may
            // have set it to something other than the pre-rename value.
            taskObjects.PDFInfo.DateModifiedUTC = System.IO.File.GetLastWriteTimeUtc(newName);

            // Only rename-specific task data records the old and new names. Other task-data types
            // skip this.
            if (getTaskData is TaskDataRename taskDataRename)
            {
                taskDataRename.OldName = oldFilename;
                taskDataRename.NewName = newFilename;
            }
        }

        /// <summary>
        /// Moves the PDF to Destination. Optionally it first moves every other file in the same
        /// folder into the destination folder, after a configured wait, and it can then delete the
        /// emptied source folder.
        /// </summary>
        private static void MoveFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            var taskDataMove = getTaskData as TaskDataMove;
            var taskSettingsMove = taskObjects.Task as TaskSettingsMove;
            var additionalFilesSettings = taskSettingsMove.MoveAdditionalFilesSettings;

            // The source folder is captured before any move, because the final step overwrites
            // PDFInfo's folder path.
            string oldFolderPath = taskObjects.PDFInfo.CurrentPath.FolderPath;

            if (additionalFilesSettings.MoveRemainingFiles)
            {
                // The wait gives companion files time to arrive in the folder before they are
                // collected. It runs in 100 ms steps so a progress message can be published on
                // each step.
                if (additionalFilesSettings.WaitingTimeInSeconds > 0)
                {
                    int millisecondsPassed = 0;
                    // For example, WaitingTimeInSeconds = 5 gives 50 sleeps of 100 ms. After the
                    // first step the remaining time is 4900 ms, which rounds to 5 seconds in the
                    // message.
                    while (millisecondsPassed < additionalFilesSettings.WaitingTimeInSeconds * 1000)
                    {
                        SleepHelper.Instance.Sleep(100);
                        millisecondsPassed += 100;

                        IPCData.WaitingForAdditionalFilesInfo = "Bitte warten für den Abschluss des folgenden Auftrages: «" + taskObjects.Profile.General.Name + "»; Folgendes steht aus: " + EventLogMessages.MoveAdditionalFilesTo + "; Noch verbleibende Sekunden: " + Math.Round(((additionalFilesSettings.WaitingTimeInSeconds * 1000) - millisecondsPassed) / 1000d).ToString() + " «" + EventLogMessages.AdditionalFilesList + "»";
                    }

                    // Clears the waiting notice once the wait ends, so it does not linger after
                    // the task continues.
                    IPCData.ResetWaitingForAdditionalFilesInfo();
                }


                string newFolderPath = System.IO.Path.GetDirectoryName(getTaskData.Destination);

                // Lists the top-level files of the source folder, leaves out the PDF itself and
                // sorts the rest with the shared sorting helper. Subfolders are not visited.
                foreach (string filePath in Sorting.GetFileListSorted(System.IO.Directory.GetFiles(oldFolderPath, "*.*", System.IO.SearchOption.TopDirectoryOnly)
                                                                                          .Except(new string[] { taskObjects.PDFInfo.CurrentPath.GetFullPath() })))
                {
                    string filename = System.IO.Path.GetFileName(filePath);
                    string newFilePath = System.IO.Path.Combine(newFolderPath, filename);
                    // Companion files keep their file names and go into the destination's folder,
                    // not into the folder of the PDF's original location.
                    FileHelper.MoveFile(filePath, newFilePath, taskSettingsMove.DateManager, taskObjects);

                    // The moved names are recorded on the task data, which is cast as
                    // TaskDataMove, so the move can be reported.
                    taskDataMove.AdditionalFileNames.Add(filename);
                }

                // The PDF itself moves last, after its companion files.
                FileHelper.MoveFile(taskObjects.PDFInfo.CurrentPath.GetFullPath(), getTaskData.Destination, taskSettingsMove.DateManager, taskObjects);
            }
            else
            {
                FileHelper.MoveFile(taskObjects.PDFInfo.CurrentPath.GetFullPath(), getTaskData.Destination, taskSettingsMove.DateManager, taskObjects);
            }

            if (additionalFilesSettings.DeleteParentDirectoryIfEmpty)
            {
                // The folder is deleted only if it has no files and no subfolders left. A deletion
                // error is logged and does not fail the move.
                if (!System.IO.Directory.GetFileSystemEntries(oldFolderPath).Any())
                {
                    try
                    {
                        System.IO.Directory.Delete(oldFolderPath);
                    }
                    catch (Exception exception)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(exception, string.Empty));
                    }
                }
            }

            // Both path parts are updated so later tasks use the moved file.
            taskObjects.PDFInfo.CurrentPath.FolderPath = System.IO.Path.GetDirectoryName(getTaskData.Destination);
            taskObjects.PDFInfo.CurrentPath.FileName = System.IO.Path.GetFileName(getTaskData.Destination);
        }

        /// <summary>
        /// Same flow as the move operation with copies. The source stays in place, so PDFInfo is
        /// not changed, and there is no step that removes the folder.
        /// </summary>
        private static void CopyFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            var taskDataCopy = getTaskData as TaskDataCopy;
            var taskSettingsCopy = taskObjects.Task as TaskSettingsCopy;
            var additionalFilesSettings = taskSettingsCopy.CopyAdditionalFilesSettings;

            if (additionalFilesSettings.CopyRemainingFiles)
            {
                if (additionalFilesSettings.WaitingTimeInSeconds > 0)
                {
                    int millisecondsPassed = 0;
                    while (millisecondsPassed < additionalFilesSettings.WaitingTimeInSeconds * 1000)
                    {
                        SleepHelper.Instance.Sleep(100);
                        millisecondsPassed += 100;

                        // The progress text reuses the move wording.
                        IPCData.WaitingForAdditionalFilesInfo = "Bitte warten für den Abschluss des folgenden Auftrages: «" + taskObjects.Profile.General.Name + "»; Folgendes steht aus: " + EventLogMessages.MoveAdditionalFilesTo + "; Noch verbleibende Sekunden: " + Math.Round(((additionalFilesSettings.WaitingTimeInSeconds * 1000) - millisecondsPassed) / 1000d).ToString() + " «" + EventLogMessages.AdditionalFilesList + "»";
                    }

                    IPCData.ResetWaitingForAdditionalFilesInfo();
                }

                string newFolderPath = System.IO.Path.GetDirectoryName(getTaskData.Destination);

                // Files are collected from the PDF's current folder. The PDF itself is left out of
                // this list and copied last.
                foreach (string filePath in Sorting.GetFileListSorted(System.IO.Directory.GetFiles(taskObjects.PDFInfo.CurrentPath.FolderPath, "*.*", System.IO.SearchOption.TopDirectoryOnly)
                                                                                          .Except(new string[] { taskObjects.PDFInfo.CurrentPath.GetFullPath() })))
                {
                    string filename = System.IO.Path.GetFileName(filePath);
                    string newFilePath = System.IO.Path.Combine(newFolderPath, filename);
                    FileHelper.CopyFile(filePath, newFilePath, taskSettingsCopy.DateManager, taskObjects);

                    taskDataCopy.AdditionalFileNames.Add(filename);
                }

                FileHelper.CopyFile(taskObjects.PDFInfo.CurrentPath.GetFullPath(), getTaskData.Destination, taskSettingsCopy.DateManager, taskObjects);
            }
            else
            {
                // Without companion files, only the PDF is copied.
                FileHelper.CopyFile(taskObjects.PDFInfo.CurrentPath.GetFullPath(), getTaskData.Destination, taskSettingsCopy.DateManager, taskObjects);
            }
        }

        /// <summary>
        /// Makes a searchable PDF at Destination by OCR of the current file. It configures the OCR
        /// engine from the OCR settings, handles PDFs that already carry text, retries when the OCR
        /// text length matches the existing text length, then rewrites and checks the output with
        /// the PDF library.
        /// </summary>
        private static void OCRFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            var taskSettingsOCR = taskObjects.Task as TaskSettingsOCR;
            if (taskSettingsOCR == null)
                return;

            OCRSettings ocrSettings = taskSettingsOCR.OCRSettings;

            // The primary language is loaded from a Tesseract language data file found through the
            // language helper.
            string tesseractLanguageFilePath = OCRLanguageHelper.GetPathByOcrLanguage(ocrSettings.PrimaryLanguage);

            var ocrTesseractEngine = new IronTesseract();
            ocrTesseractEngine.UseCustomTesseractLanguageFile(tesseractLanguageFilePath);
            ocrTesseractEngine.MultiThreaded = ocrSettings.Multithreaded;

            // Whitelist and blacklist are exclusive. The same RestrictedCharacters string is used
            // as one or the other depending on CharacterRestriction.
            if (ocrSettings.RestrictCharacters)
            {
                if (ocrSettings.CharacterRestriction == OCRSettings.CharacterRestrictions.UseWhitelist)
                {
                    ocrTesseractEngine.Configuration.WhiteListCharacters = ocrSettings.RestrictedCharacters;
                }
                else
                {
                    ocrTesseractEngine.Configuration.BlackListCharacters = ocrSettings.RestrictedCharacters;
                }
            }

            // A secondary language is added only when it differs from the primary one, so the same
            // language file is never loaded twice.
            if (ocrSettings.UseSecondaryLanguage && ocrSettings.SecondaryLanguage != taskSettingsOCR.OCRSettings.PrimaryLanguage)
            {
                tesseractLanguageFilePath = OCRLanguageHelper.GetPathByOcrLanguage(ocrSettings.SecondaryLanguage);
                ocrTesseractEngine.AddSecondaryLanguage(tesseractLanguageFilePath);
            }

            string errorMessage;
            // The existing text and metadata are read first. The DPI, page width, page count and
            // text length read here drive the decisions below.
            PDFData pdfData = PDFDataProvider.GetNewPDFDataForOutOfProcessOCR(taskObjects.PDFInfo.CurrentPath.GetFullPath(), out errorMessage);

            if (pdfData == null)
                throw new Exception(errorMessage);

            // Whitespace-only text counts as no text. For PDFs with text, Ignore ends the task
            // through IgnoreFileException, which BackupFunctionality treats as success. CopyOnly
            // copies the file unchanged. Any other handling value continues with OCR.
            if (!string.IsNullOrWhiteSpace(pdfData.DocumentText))
            {
                switch (ocrSettings.HandlingOfFilesWithText)
                {
                    case OCRSettings.HandlingsOfFilesWithText.Ignore:
                        throw new IgnoreFileException();

                    case OCRSettings.HandlingsOfFilesWithText.CopyOnly:
                        FileHelper.CopyFile(taskObjects.PDFInfo.CurrentPath.GetFullPath(), getTaskData.Destination, taskSettingsOCR.DateManager, taskObjects);
                        return;
                }
            }

            // This length is the baseline for the retry check below. A file with no text gives 0.
            int existingTextLength = string.IsNullOrEmpty(pdfData.DocumentText) ? 0 : pdfData.DocumentText.Length;

            // Up to three passes. Each pass builds a fresh OcrInput and disposes it at the end of
            // the using block.
            for (int retryCount = 1; retryCount <= 3; retryCount++)
            {
                using (var ocrInput = new OcrInput())
                {
                    bool targetDPISet = false;

                    switch (ocrSettings.OutputDPIOption)
                    {
                        // With DPI 0 (unknown), output is 300 DPI. A DPI of 150 or more is kept.
                        // So is a lower DPI when upscaling is off. A low DPI with upscaling on
                        // leaves no target, so the page is loaded at 200 DPI further down.
                        case OCRSettings.OutputDPIOptions.BasedOnImages:
                            if (pdfData.DPI == 0)
                            {
                                ocrInput.TargetDPI = 300;
                                targetDPISet = true;
                            }                                
                            else if (pdfData.DPI >= 150 || !ocrSettings.UpscaleLowResolutionScans)
                            {
                                ocrInput.TargetDPI = pdfData.DPI;
                                targetDPISet = true;
                            }
                            break;

                        case OCRSettings.OutputDPIOptions.Custom:
                            ocrInput.TargetDPI = ocrSettings.CustomOutputDPI;
                            targetDPISet = true;
                            break;
                    }

                    // The page-width caps apply only to a target set above. For example, a 720 DPI
                    // scan of a 210 mm wide page is capped first to 600 and then to 300.
                    if (targetDPISet)
                    {
                        if (pdfData.Metadata.PageWithInMM >= 100)
                        {
                            ocrInput.TargetDPI = Math.Min(ocrInput.TargetDPI, 600);
                        }

                        if (pdfData.Metadata.PageWithInMM > 175)
                        {
                            ocrInput.TargetDPI = Math.Min(ocrInput.TargetDPI, 300);
                        }
                    }

                    var pages = new List<string>();
                    
                    // The file bytes are reread on every pass rather than kept from the first
                    // read.
                    byte[] currentPdfFileBytes = PDFDataProvider.GetPDFFileBytes(taskObjects.PDFInfo.CurrentPath.GetFullPath(), out errorMessage);

                    if (currentPdfFileBytes == null)
                        throw new Exception(errorMessage);

                    // Either the PDF is loaded directly at the chosen DPI, or each page is first
                    // rendered to a temporary image, converted to a .tif beside it and loaded from
                    // there.
                    if (!ocrSettings.ConvertPDFContentToImagesBeforehand)
                    {
                        int dpi = targetDPISet ? ocrInput.TargetDPI : 200;
                        ocrInput.LoadPdf(currentPdfFileBytes, dpi);
                    }
                    else
                    {
                        if (!PDFImagesProvider.TryGetPagesAsTempImages(currentPdfFileBytes, ocrInput.TargetDPI, out pages, out errorMessage))
                        {
                            throw new Exception(errorMessage);
                        }

                        foreach (string page in pages)
                        {
                            string convertedPath = page + ".tif";
                            PDFImageConverter.ConvertImage(page, convertedPath);

                            int dpi = targetDPISet ? ocrInput.TargetDPI : 200;
                            ocrInput.LoadPdf(convertedPath, dpi);
                        }
                    }

                    // Contrast, sharpening and deskew are optional filters applied to the loaded
                    // input before reading.
                    if (taskSettingsOCR.OCRSettings.Contrast)
                    {
                        ocrInput.Contrast(1.1f);
                    }

                    if (taskSettingsOCR.OCRSettings.Sharpen)
                    {
                        ocrInput.Sharpen();
                    }

                    if (taskSettingsOCR.OCRSettings.Deskew)
                    {
                        ocrInput.Deskew();
                    }

                    var ocrResult = ocrTesseractEngine.Read(ocrInput);

                    int convertedTextLength = string.IsNullOrEmpty(ocrResult.Text) ? 0 : ocrResult.Text.Length;

                    // When the OCR text is exactly as long as the existing text, the result is
                    // treated as suspect. The code waits 3 seconds and tries again, and the third
                    // pass runs single-threaded. On the third pass the result is saved regardless.
                    if (convertedTextLength == existingTextLength)
                    {
                        System.Threading.Thread.Sleep(3000);

                        if (retryCount == 2)
                        {
                            ocrTesseractEngine.MultiThreaded = false;
                        }

                        if (retryCount < 3)
                        {
                            continue;
                        }
                    }
                    
                    // The OCR result is saved straight to Destination. The temporary page images
                    // and their .tif conversions are then removed.
                    ocrResult.SaveAsSearchablePdf(getTaskData.Destination);
                    pages.ForEach(x => FileHelper.TryDeleteFile(x + ".tif"));
                    pages.ForEach(x => FileHelper.TryDeleteFile(x));

                    // The PDF library is initialized with a key decrypted from stored bytes before
                    // any PdfDocument is created.
                    Patagames.Pdf.Net.PdfCommon.Initialize(Decryption.Cryptography.DecryptFromByteArray(Decryption.Cryptography.GetBytesFromHexString("<PDF_LICENSE_KEY_HEX>"), "<PDF_LICENSE_KEY_PASSWORD>"));
                    // The saved OCR file is rewritten by importing all of its pages into a new
                    // empty document and saving that over Destination without incremental updates.
                    using (Patagames.Pdf.Net.PdfDocument existingFile = Patagames.Pdf.Net.PdfDocument.CreateNew())
                    {
                        using (Patagames.Pdf.Net.PdfDocument newFile = Patagames.Pdf.Net.PdfDocument.Load(System.IO.File.ReadAllBytes(getTaskData.Destination)))
                        {
                            existingFile.Pages.ImportPages(newFile, $"1-{newFile.Pages.Count}", existingFile.Pages.Count);
                        }

                        existingFile.Save(getTaskData.Destination, SaveFlags.NoIncremental);
                    }

                    using (Patagames.Pdf.Net.PdfDocument existingFile = Patagames.Pdf.Net.PdfDocument.CreateNew())
                    {
                        using (Patagames.Pdf.Net.PdfDocument newFile = Patagames.Pdf.Net.PdfDocument.Load(System.IO.File.ReadAllBytes(getTaskData.Destination)))
                        {
                            // The second rewrite also checks the page count. If the source
                            // metadata reports pages and the OCR output has a different count, an
                            // exception is thrown. BackupFunctionality then reports it as a
                            // failure with this message.
                            if (pdfData.Metadata.PageCount > 0 && newFile.Pages.Count != pdfData.Metadata.PageCount)
                                throw new Exception(string.Format(EventLogMessages.OCRPageCountMismatch, newFile.Pages.Count, pdfData.Metadata.PageCount));

                            existingFile.Pages.ImportPages(newFile, $"1-{newFile.Pages.Count}", existingFile.Pages.Count);
                        }

                        existingFile.Save(getTaskData.Destination, SaveFlags.NoIncremental);
                    }

                    // Stops the retry loop after the first pass that saves an output.
                    break;
                }
            }

            // The output's file dates are set to the process date, as the OCR task's date manager
            // directs.
            FileHelper.SetFileDate(getTaskData.Destination, taskObjects.ProcessDate, taskObjects.ProcessDate,
                                   taskSettingsOCR.DateManager, taskObjects);
        }

        /// <summary>
        /// Writes the attachment bytes carried by the task data to Destination. Task data without
        /// attachment content writes nothing, and the caller's existence check reports that as a
        /// failure.
        /// </summary>
        private static void SaveAttachmentFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            if (!(getTaskData is IGetAttachmentData getAttachmentData))
                return;

            FileHelper.WriteFile(getAttachmentData.Content, getTaskData.Destination, (taskObjects.Task as TaskSettingsSaveAttachments).DateManager, taskObjects);
        }

        /// <summary>
        /// Builds one PDF from the groups and files named in MergeSettings.Items, in that order. It
        /// can then append all other PDFs and all supported images from the current folder, and
        /// saves the result to Destination.
        /// </summary>
        private static void MergeFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            var taskSettingsMerge = taskObjects.Task as TaskSettingsMerge;
            if (taskSettingsMerge == null)
                return;

            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(getTaskData.Destination));

            List<string> listPDFs = new List<string>();
            // Maps an item key to the file paths it stands for. A key is either a profile's
            // secondary id as text or an existing file path.
            Dictionary<string, List<string>> fileToGroups = new Dictionary<string, List<string>>();

            // The primary subgroup's file list is used for this profile's own key only when files
            // are grouped. Otherwise the key maps to just the current PDF.
            SubgroupInfo validSecondarySubgroupInfo = taskObjects.SubgroupInfos.FirstOrDefault(x => x.Ordinality == SubgroupInfo.Ordinalities.Primary);
            if (validSecondarySubgroupInfo != null && !taskObjects.Profile.FileGroup.ProcessFilesIndividually)
            {
                fileToGroups.Add(taskObjects.Profile.General.SecondaryId.ToString(), validSecondarySubgroupInfo.Files);
            }
            else
            {
                fileToGroups.Add(taskObjects.Profile.General.SecondaryId.ToString(), new List<string>() { taskObjects.PDFInfo.CurrentPath.GetFullPath() });
            }

            // Each secondary subgroup adds its own profile id. Dictionary.Add throws on a
            // duplicate key, so two groups sharing an id fail the merge.
            taskObjects.SubgroupInfos.Where(x => x.Ordinality == SubgroupInfo.Ordinalities.Secondary).ToList().ForEach(x => fileToGroups.Add(x.Profile.General.SecondaryId.ToString(), x.Files));

            // An item that names an existing file becomes its own one-file group. A path listed
            // twice throws on the second Add.
            foreach (string item in taskSettingsMerge.MergeSettings.Items)
            {
                if (System.IO.File.Exists(item))
                {
                    fileToGroups.Add(item, new List<string>() { item });
                }
            }

            // All items are validated before any PDF is opened, so an unknown key fails the task
            // without writing a partial merge.
            foreach (string item in taskSettingsMerge.MergeSettings.Items)
            {
                if (!fileToGroups.ContainsKey(item))
                {
                    throw new Exception(EventLogMessages.MergeFileIdPrefix + " no or no matching file group was defined: " + item);
                }
            }

            // Items are expanded in their listed order. For example, Items ["7", "C:\\cover.pdf"]
            // with group 7 holding a.pdf and b.pdf yields a.pdf, b.pdf, cover.pdf.
            foreach (string item in taskSettingsMerge.MergeSettings.Items)
            {
                listPDFs.AddRange(fileToGroups[item]);
            }

            Patagames.Pdf.Net.PdfCommon.Initialize(Decryption.Cryptography.DecryptFromByteArray(Decryption.Cryptography.GetBytesFromHexString("<PDF_LICENSE_KEY_HEX>"), "<PDF_LICENSE_KEY_PASSWORD>"));
            using (Patagames.Pdf.Net.PdfDocument combinedPdf = Patagames.Pdf.Net.PdfDocument.CreateNew())
            {
                foreach (string pdfFilePath in listPDFs)
                {
                    using (Patagames.Pdf.Net.PdfDocument pdfDocument = Patagames.Pdf.Net.PdfDocument.Load(System.IO.File.ReadAllBytes(pdfFilePath)))
                    {
                        // Pages are appended at the current end of the combined document, so the
                        // page order follows listPDFs.
                        combinedPdf.Pages.ImportPages(pdfDocument, $"1-{pdfDocument.Pages.Count}", combinedPdf.Pages.Count);
                    }
                }

                string folderPath = taskObjects.PDFInfo.CurrentPath.FolderPath;

                if(taskSettingsMerge.MergeSettings.AddAllPDFsFromParentFolder)
                {
                    // Folder PDFs other than the current file are appended, sorted by full path.
                    // These may repeat files already merged through a group.
                    foreach (string fileInProfileFolder in System.IO.Directory.GetFiles(folderPath, "*.pdf").Where(x => x != taskObjects.PDFInfo.CurrentPath.GetFullPath()).OrderBy(x => x))
                    {
                        using (Patagames.Pdf.Net.PdfDocument pdfDocument = Patagames.Pdf.Net.PdfDocument.Load(System.IO.File.ReadAllBytes(fileInProfileFolder)))
                        {
                            combinedPdf.Pages.ImportPages(pdfDocument, $"1-{pdfDocument.Pages.Count}", combinedPdf.Pages.Count);
                        }
                    }
                }

                if(taskSettingsMerge.MergeSettings.AddAllImagesFromParentFolder)
                {
                    // Each supported image is converted to a temporary .tif, loaded as a document,
                    // appended and then deleted.
                    foreach (string fileInProfileFolder in System.IO.Directory.GetFiles(folderPath).Where(x => PDFImageConverter.GetIsSupportedFileType(System.IO.Path.GetExtension(x))).OrderBy(x => x))
                    {
                        string convertedPath = System.IO.Path.GetTempFileName() + ".tif";
                        PDFImageConverter.ConvertImage(fileInProfileFolder, convertedPath);

                        using (Patagames.Pdf.Net.PdfDocument pdfDocument = Patagames.Pdf.Net.PdfDocument.Load(System.IO.File.ReadAllBytes(convertedPath)))
                        {
                            combinedPdf.Pages.ImportPages(pdfDocument, $"1-{pdfDocument.Pages.Count}", combinedPdf.Pages.Count);
                        }

                        FileHelper.TryDeleteFile(convertedPath);
                    }
                }

                // The combined document is written once, after all pages are added.
                combinedPdf.Save(getTaskData.Destination, SaveFlags.NoIncremental);
            }

            FileHelper.SetFileDate(getTaskData.Destination, taskObjects.ProcessDate, taskObjects.ProcessDate, taskSettingsMerge.DateManager, taskObjects);
        }

        /// <summary>
        /// Writes the split part's bytes from the task data to Destination. Without splitting data
        /// nothing is written, which BackupFunctionality reports as a failure.
        /// </summary>
        private static void SplitFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            if (!(getTaskData is IGetSplittingData getSplittingData))
                return;

            FileHelper.WriteFile(getSplittingData.Content, getTaskData.Destination, (taskObjects.Task as TaskSettingsSplit).DateManager, taskObjects);
        }

        /// <summary>
        /// Writes the checked extraction values as one CSV record to Destination. For a collective
        /// file it appends and keeps a shadow copy at Destination + ".csv", which guards against an
        /// interrupted append.
        /// </summary>
        private static void SaveExtractFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            var taskSettingsSaveExtract = taskObjects.Task as TaskSettingsSaveExtract;
            if (taskSettingsSaveExtract == null)
                return;

            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(getTaskData.Destination));

            ExtractManager extractManager = taskSettingsSaveExtract.ExtractManager;

            // Only checked rules are written, in the order they are checked. For example, checked
            // [Date, Amount] with results Amount, Date, Other gives Date, Amount.
            List<string> checkedRuleNames = taskSettingsSaveExtract.ExtractManager.CheckedRuleInfos.Select(x => x.Name).ToList();
            List<(string RuleName, string Value)> finalExtraction = taskObjects.ExtractionResults.Where(x => checkedRuleNames.Contains(x.Rule.General.Name))
                                                                              .OrderBy(x => checkedRuleNames.IndexOf(x.Rule.General.Name))
                                                                              .ToList()
                                                                              .Select(x => (x.Rule.General.Name, x.Value))
                                                                              .ToList();

            string additionalCSVFile = getTaskData.Destination + ".csv";

            var encoding = extractManager.GetEncoding();

            int existingTextlength = 0;

            // Recovery step for collective files. If the shadow copy is larger than the CSV, or
            // the CSV is gone while the shadow remains, the shadow is treated as the intact state
            // and restored.
            if (extractManager.CSVCollectiveFile)
            {
                bool existingAdditionalCSVFileIsNewer = false;
                if (System.IO.File.Exists(getTaskData.Destination) && System.IO.File.Exists(additionalCSVFile))
                {
                    long existingCSVFileSizeInBytes = new System.IO.FileInfo(getTaskData.Destination).Length;
                    existingAdditionalCSVFileIsNewer = new System.IO.FileInfo(additionalCSVFile).Length > existingCSVFileSizeInBytes;
                }
                else if (!System.IO.File.Exists(getTaskData.Destination) && System.IO.File.Exists(additionalCSVFile))
                {
                    existingAdditionalCSVFileIsNewer = true;
                }

                if (existingAdditionalCSVFileIsNewer)
                {
                    System.IO.File.Copy(additionalCSVFile, getTaskData.Destination, true);
                }

                // Before appending, the current CSV is saved as the shadow. Its text length also
                // tells whether the file already has content, which decides whether to write a
                // header.
                if (System.IO.File.Exists(getTaskData.Destination))
                {
                    System.IO.File.Copy(getTaskData.Destination, additionalCSVFile, true);
                    existingTextlength = System.IO.File.ReadAllText(getTaskData.Destination, encoding).Length;
                }
            }

            // The writer appends only for a collective file. Otherwise it overwrites Destination.
            using (var sw = new System.IO.StreamWriter(getTaskData.Destination, extractManager.CSVCollectiveFile, encoding))
            {
                switch (extractManager.FileFormat)
                {
                    case ExtractManager.FileFormats.CSV:
                        // The header record is enabled only when headers are configured and the
                        // file has no content yet.
                        var csvConfiguration = new CsvHelper.Configuration.Configuration
                        {
                            CultureInfo = AppData.OriginalCulture,
                            Delimiter = extractManager.CSVDelimiter,
                            IgnoreBlankLines = true,
                            HasHeaderRecord = extractManager.CSVColumnHeader && existingTextlength == 0
                        };

                        using (var csvFileWriter = new CsvWriter(sw, csvConfiguration))
                        {
                            // The header is written directly to the stream as rule names joined by
                            // the delimiter.
                            if (existingTextlength == 0 && extractManager.CSVColumnHeader)
                                sw.Write(string.Join(extractManager.CSVDelimiter, finalExtraction.Select(x => x.RuleName)));

                            // NextRecord runs before the fields, which ends the header line or the
                            // last appended line so the new values start on their own line.
                            csvFileWriter.NextRecord();
                            finalExtraction.ForEach(x => csvFileWriter.WriteField(x.Value));
                            csvFileWriter.Flush();
                        }

                        // After a successful write the shadow copy is no longer needed. It is
                        // deleted only in the CSV branch.
                        FileHelper.TryDeleteFile(additionalCSVFile);
                        break;
                }
            }

            FileHelper.SetFileDate(getTaskData.Destination, taskObjects.ProcessDate, taskObjects.ProcessDate,
                                   (taskObjects.Task as TaskSettingsSaveExtract).DateManager, taskObjects);
        }

        /// <summary>
        /// Fills a text template by replacing each configured search term with its extracted value.
        /// The result is either embedded as an attachment into a copy of the current PDF saved at
        /// Destination, or written to Destination as a file.
        /// </summary>
        private static void UseTemplateFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData)
        {
            var taskSettingsUseTemplate = taskObjects.Task as TaskSettingsUseTemplate;
            if (taskSettingsUseTemplate == null)
                return;

            TemplateManager templateManager = taskSettingsUseTemplate.TemplateManager;

            // The same encoding is used to read the template and to turn the filled text back into
            // bytes.
            var encoding = EncodingUtils.GetEncoding(templateManager.EncodingType, templateManager.Codepage);

            if (!System.IO.File.Exists(templateManager.TemplateFilePath))
                throw new Exception(EventLogMessages.TemplateFileReadError + " The file «" + Environment.NewLine + templateManager.TemplateFilePath);

            string replacementText = System.IO.File.ReadAllText(templateManager.TemplateFilePath, encoding);

            List<DataExtractionResult> dataExtractionResults = taskObjects.ExtractionResults;

            foreach (TemplateManager.ReplacementPair replacementPair in templateManager.Items)
            {
                // Uses the first result whose rule name matches. First throws when no result has
                // that rule name, which fails the task.
                string outputValue = dataExtractionResults.First(x => x.Rule.General.Name == replacementPair.RuleInfo.Name).Value;
                // Every occurrence of the search term is replaced, and pairs are applied in list
                // order, so a later term can match text inserted by an earlier one.
                replacementText = replacementText.Replace(replacementPair.SearchTerm, outputValue);
            }

            byte[] bytes = encoding.GetBytes(replacementText);


            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(getTaskData.Destination));

            if (templateManager.EmbedFile)
            {
                // The current PDF is opened, given the attachment and saved to Destination. The
                // source file is therefore changed only when Destination is its own path.
                using (Patagames.Pdf.Net.PdfDocument pdfDocument = PDFDataProvider.Instance.GetDocument(taskObjects.PDFInfo.CurrentPath.GetFullPath(), out string errorMessage))
                {
                    if (pdfDocument == null)
                        throw new Exception(errorMessage);

                    // The configured embedding name is used when it is not blank. Otherwise the
                    // attachment takes the destination's file name.
                    string attachmentFileName = !string.IsNullOrWhiteSpace(templateManager.EmbeddingFileName) ? templateManager.EmbeddingFileName : System.IO.Path.GetFileName(getTaskData.Destination);

                    PdfAttachment attachment = new PdfAttachment(pdfDocument, attachmentFileName, bytes);
                    attachment.FileSpecification.EmbeddedFile.ModificationDate = DateTime.Now.ToString();  // Use the current date and time for the attachment
                    attachment.FileSpecification.Description = attachmentFileName;
                    pdfDocument.Attachments.Add(attachment);
                    pdfDocument.Save(getTaskData.Destination, SaveFlags.NoIncremental);
                }

                FileHelper.SetFileDate(getTaskData.Destination, taskObjects.ProcessDate, taskObjects.ProcessDate, 
                                       taskSettingsUseTemplate.DateManager, taskObjects);
            }
            else
            {
                // Without embedding, the filled bytes are written to Destination, whose extension
                // ProcessTask already changed to the template's.
                FileHelper.WriteFile(bytes, getTaskData.Destination, (taskObjects.Task as TaskSettingsUseTemplate).DateManager, taskObjects);
            }
        }

        /// <summary>
        /// Shared signature of the operations, so the generic BackupFunctionality can run any of
        /// them with the same folder creation, error handling and existence check.
        /// </summary>
        private delegate void FileFunctionality(TaskObjects taskObjects, IGetTaskDestination getTaskData);
    }
}
