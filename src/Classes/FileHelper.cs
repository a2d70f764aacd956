using System;
using System.IO;
using System.Linq;
using System.Threading;
using PDFShared.Classes._Service;

namespace PDFShared.Classes
{
    /// <summary>
    /// The file operations of the tasks. The dates of the files they leave follow the task's
    /// DateManager.
    /// </summary>
    public static class FileHelper
    {
        #region Public Fields

        /// <summary>
        /// Regex parts of a file name placeholder: ${Name} or, with a mask, ${Name:width}.
        /// </summary>
        public static readonly string BeginOfFileNameValue = @"\$\{";
        public static readonly string BeginOfFileNameValueWithMask = @"(\:(\d*))?";
        public static readonly string EndOfFileNameValue = @"\}";

        #endregion Public Fields

        #region Public Methods

        public static void CopyFile(string source, string destination, DateManager dateManager, TaskObjects taskObjects)
        {
            CreateFolderOf(destination);
            File.Copy(source, destination);
            ApplyDates(destination, File.GetCreationTime(source), File.GetLastWriteTime(source), dateManager, taskObjects);
        }

        public static void MoveFile(string source, string destination, DateManager dateManager, TaskObjects taskObjects)
        {
            DateTime created = File.GetCreationTime(source);
            DateTime modified = File.GetLastWriteTime(source);
            CreateFolderOf(destination);
            File.Move(source, destination);
            ApplyDates(destination, created, modified, dateManager, taskObjects);
        }

        public static void RenameFile(string source, string destination, DateManager dateManager, TaskObjects taskObjects)
        {
            DateTime created = File.GetCreationTime(source);
            DateTime modified = File.GetLastWriteTime(source);
            File.Move(source, destination);
            ApplyDates(destination, created, modified, dateManager, taskObjects);
        }

        public static void WriteFile(byte[] content, string destination, DateManager dateManager, TaskObjects taskObjects)
        {
            CreateFolderOf(destination);
            File.WriteAllBytes(destination, content);
            SetFileDate(destination, File.GetCreationTime(destination), File.GetLastWriteTime(destination), dateManager, taskObjects);
        }

        /// <summary>
        /// created and modified are the dates the operation leaves on the file; the date manager
        /// keeps them, or takes the processed document's dates or the process date instead.
        /// </summary>
        public static void SetFileDate(string path, DateTime created, DateTime modified, DateManager dateManager, TaskObjects taskObjects)
        {
            File.SetCreationTime(path, GetDate(dateManager.CreationDateSource, created, taskObjects.PDFInfo.DateCreated, taskObjects.ProcessDate));
            File.SetLastWriteTime(path, GetDate(dateManager.ModificationDateSource, modified, taskObjects.PDFInfo.DateModified, taskObjects.ProcessDate));
        }

        /// <summary>
        /// A file that does not exist counts as deleted.
        /// </summary>
        public static bool TryDeleteFile(string path)
        {
            return TryDeleteFile(path, out Exception _);
        }

        public static bool TryDeleteFile(string path, out Exception exception)
        {
            exception = null;
            try
            {
                if (File.Exists(path))
                    File.Delete(path);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Moves the file into the folder under its own name, numbered if that name is taken. A
        /// failure is logged, written to the item's error message and reported.
        /// </summary>
        public static void MoveFileReportErrors(string sourcePath, string destinationFolder, ProcessedItem processedItem, PDFInfo pdfInfo, out bool hasMovedFile, out bool hasSentEmail)
        {
            hasMovedFile = false;
            hasSentEmail = false;
            try
            {
                Directory.CreateDirectory(destinationFolder);
                string destination = Path.Combine(destinationFolder, Path.GetFileName(sourcePath));
                if (File.Exists(destination))
                    destination = GetFilenameWithNumber(destination);

                File.Move(sourcePath, destination);
                hasMovedFile = true;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, sourcePath));
                string message = "The file could not be moved to " + destinationFolder + ": " + (ex.InnerException ?? ex).Message;
                if (processedItem != null)
                    processedItem.ErrorMsg = string.IsNullOrEmpty(processedItem.ErrorMsg) ? message : processedItem.ErrorMsg + Environment.NewLine + message;
                Notification.ReportGeneralError(sourcePath + Environment.NewLine + message, out hasSentEmail);
            }
        }

        /// <summary>
        /// Waits in one-second steps, at most maxSeconds, until the file can be opened exclusively.
        /// </summary>
        public static void WaitUntilFileIsAvailable(string path, out bool isAvailable, int maxSeconds)
        {
            for (int second = 0; ; second++)
            {
                try
                {
                    using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                    }
                    isAvailable = true;
                    return;
                }
                catch (IOException)
                {
                    if (second >= maxSeconds || !File.Exists(path))
                        break;
                    Thread.Sleep(1000);
                }
                catch (UnauthorizedAccessException)
                {
                    break;
                }
            }
            isAvailable = false;
        }

        /// <summary>
        /// The extension of a path or an extension with or without its dot, lower case with the
        /// dot: "PNG", ".png" and "a.Png" all give ".png".
        /// </summary>
        public static string GetFileExtensionFormatted(string path)
        {
            string extension = path.Contains(".") ? Path.GetExtension(path) : "." + path;
            return extension.ToLowerInvariant();
        }

        /// <summary>
        /// The first free name of the form name_1.ext, name_2.ext, ... in the same folder.
        /// </summary>
        public static string GetFilenameWithNumber(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string numbered;
            int number = 0;
            do
            {
                number++;
                numbered = Path.Combine(folder, name + "_" + number + extension);
            }
            while (File.Exists(numbered));
            return numbered;
        }

        /// <summary>
        /// Characters not allowed in file names are left out.
        /// </summary>
        public static string GetNameWithoutInvalidCharacters(string name)
        {
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' });
            return new string(name.Where(c => !invalid.Contains(c)).ToArray());
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The dates of a copied, moved or renamed file: "original" is the source file's own date.
        /// </summary>
        private static void ApplyDates(string path, DateTime originalCreated, DateTime originalModified, DateManager dateManager, TaskObjects taskObjects)
        {
            File.SetCreationTime(path, GetDate(dateManager.CreationDateSource, File.GetCreationTime(path), originalCreated, taskObjects.ProcessDate));
            File.SetLastWriteTime(path, GetDate(dateManager.ModificationDateSource, File.GetLastWriteTime(path), originalModified, taskObjects.ProcessDate));
        }

        private static DateTime GetDate(DateManager.DateSources source, DateTime unchanged, DateTime original, DateTime processed)
        {
            switch (source)
            {
                case DateManager.DateSources.Original:
                    return original;
                case DateManager.DateSources.Processed:
                    return processed;
                default:
                    return unchanged;
            }
        }

        private static void CreateFolderOf(string path)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
        }

        #endregion Private Methods
    }
}
