using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PDFShared.Classes
{
    /// <summary>
    /// One PDF file as the program knows it: where it was found and where it is now, its file
    /// properties, its PDF metadata and what the profiles did with it. PDFInfos stores it as JSON.
    /// </summary>
    public class PDFInfo
    {
        /// <summary>
        /// A path split into folder and file name, so a task can change either one.
        /// </summary>
        public class PathInfo
        {
            public string FolderPath { get; set; } = string.Empty;

            public string FileName { get; set; } = string.Empty;

            public PathInfo()
            {
            }

            public PathInfo(string fullPath)
            {
                FolderPath = Path.GetDirectoryName(fullPath) ?? string.Empty;
                FileName = Path.GetFileName(fullPath);
            }

            public string GetFullPath()
            {
                return Path.Combine(FolderPath, FileName);
            }

            /// <summary>
            /// The extension with its leading dot, e.g. ".pdf".
            /// </summary>
            public string GetExtension()
            {
                return Path.GetExtension(FileName);
            }
        }

        public int Id { get; set; }

        /// <summary>
        /// Where the file was found.
        /// </summary>
        public PathInfo OriginalPath { get; set; } = new PathInfo();

        /// <summary>
        /// Where the file is now; renaming and moving tasks change it.
        /// </summary>
        public PathInfo CurrentPath { get; set; } = new PathInfo();

        public DateTime DateCreated { get; set; }

        public DateTime DateModified { get; set; }

        public DateTime DateModifiedUTC { get; set; }

        public long FileSize { get; set; }

        public PDFMetadata Metadata { get; set; } = new PDFMetadata();

        public List<ProcessedItem> ProcessedItems { get; set; } = new List<ProcessedItem>();

        /// <summary>
        /// Set for a file that was in a monitored folder before the folder was first read; it is
        /// recorded so that it is not processed, and left out of reports.
        /// </summary>
        public bool IsLegacyMessage { get; set; }

        public bool HasSuccessfullyRead { get; set; }

        /// <summary>
        /// For the JSON deserializer.
        /// </summary>
        public PDFInfo()
        {
        }

        /// <summary>
        /// Reads the file's properties. With onNewThread set (the callers read on a thread of their
        /// own then), the PDF itself is read too; without it only the file system is asked, so a
        /// file whose PDF cannot be read can still be recorded. HasSuccessfullyRead tells whether
        /// all of it was read; errorMessage says why not.
        /// </summary>
        public PDFInfo(string path, int id, out string errorMessage, bool onNewThread)
        {
            errorMessage = string.Empty;
            Id = id;
            OriginalPath = new PathInfo(path);
            CurrentPath = new PathInfo(path);

            try
            {
                FileInfo fileInfo = new FileInfo(path);
                DateCreated = fileInfo.CreationTime;
                DateModified = fileInfo.LastWriteTime;
                DateModifiedUTC = fileInfo.LastWriteTimeUtc;
                FileSize = fileInfo.Length;
            }
            catch (Exception ex)
            {
                errorMessage = (ex.InnerException ?? ex).Message;

                return;
            }

            if (onNewThread)
            {
                if (!PDFDataProvider.Instance.TryGetMetadata(path, out PDFMetadata metadata, out errorMessage))
                {
                    return;
                }

                Metadata = metadata;
            }

            HasSuccessfullyRead = true;
        }

        /// <summary>
        /// The key of the file's current state (see the static GetHash).
        /// </summary>
        public string GetHash()
        {
            return GetHash(CurrentPath.GetFullPath(), FileSize, DateModifiedUTC);
        }

        /// <summary>
        /// A file is known by its path, size and time of last change: a file that is written
        /// again, or a new file under a known name, gets another hash.
        /// </summary>
        public static string GetHash(string fullPath, long fileSize, DateTime dateModifiedUTC)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(fullPath + "|" + fileSize + "|" + dateModifiedUTC.Ticks));

                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
