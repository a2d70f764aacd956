using System;
using System.Collections.Generic;

namespace PDFShared.Classes
{
    /// <summary>
    /// What PDFMetadataReader reads from a PDF document. A date the document does not give stays
    /// DateTime.MinValue.
    /// </summary>
    public class PDFMetadata
    {
        public DateTime CreationDate { get; set; }

        public DateTime ModificationDate { get; set; }

        public int PageCount { get; set; }

        /// <summary>
        /// The width of the first page in millimetres, rounded.
        /// </summary>
        public double PageWithInMM { get; set; }

        /// <summary>
        /// The names of the embedded files and of the file attachment annotations.
        /// </summary>
        public List<string> AttachmentNames { get; set; } = new List<string>();

        public PDFMetadata()
        {
        }
    }
}
