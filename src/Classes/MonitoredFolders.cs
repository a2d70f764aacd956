using System.Collections.Generic;

namespace PDFShared.Classes
{
    /// <summary>
    /// The folders a profile watches for new PDF files.
    /// </summary>
    public class MonitoredFolders
    {
        public List<string> Paths { get; set; } = new List<string>();

        /// <summary>
        /// When set, the subfolders of every path are watched too.
        /// </summary>
        public bool IncludingSubFolders { get; set; }

        public MonitoredFolders()
        {
        }

        /// <summary>
        /// All paths in one line, in their order, e.g. for sorting the profile list by folder.
        /// </summary>
        public string GetMonitoredFoldersAsString()
        {
            return string.Join("; ", Paths);
        }
    }
}
