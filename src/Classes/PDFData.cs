namespace PDFShared.Classes
{
    /// <summary>
    /// What PDFDataProvider keeps of one PDF file: its bytes and what was read from it.
    /// </summary>
    public class PDFData
    {
        public byte[] FileContent { get; set; }

        public PDFMetadata Metadata { get; set; }

        /// <summary>
        /// The text of all pages and their annotations.
        /// </summary>
        public string DocumentText { get; set; }

        /// <summary>
        /// The resolution of the document's scanned images, 0 when it has none.
        /// </summary>
        public int DPI { get; set; }

        public PDFFormsProvider FormsProvider { get; set; }

        public PDFData()
        {
        }
    }
}
