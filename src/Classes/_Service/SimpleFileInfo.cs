/*
 * Holds a file's path, size, UTC modification time and detection time as plain get/set properties
 * with no validation. Until set, both dates read as DateTime.MaxValue, the path as an empty string
 * and the size as zero.
 */
using System;

namespace PDFShared.Classes._Service
{
    public class SimpleFileInfo
    {
        private long fileSize;

        /// <summary>
        /// The value is stored as given; nothing here converts it to UTC or checks its kind.
        /// </summary>
        public System.DateTime ModifiedDateUTC
        {
            get
            {
                return this.modifiedDateUTC;
            }
            set
            {
                this.modifiedDateUTC = value;
            }
        }

        public DateTime DetectedDate
        {
            get
            {
                return this.detectedDate;
            }
            set
            {
                this.detectedDate = value;
            }
        }

        private System.DateTime modifiedDateUTC = System.DateTime.MaxValue;
        private System.DateTime detectedDate = System.DateTime.MaxValue;
        private string path = string.Empty;
        /// <summary>
        /// Size is not checked against the file on disk, so it may be stale or negative if set that
        /// way.
        /// </summary>
        public long FileSize
        {
            get
            {
                return this.fileSize;
            }
            set
            {
                this.fileSize = value;
            }
        }

        public string Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }
    }
}
