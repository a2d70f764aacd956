using Patagames.Pdf.Net;
using PDFShared.Classes._Data;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// What DataReader reads: the rules, and the document as an open PdfDocument or, when none is
    /// given, by its path.
    /// </summary>
    public class DataReaderConfig
    {
        public DataReaderConfig()
        {
        }

        public DataExtractionRules Rules { get; set; } = new DataExtractionRules();

        public string Path { get; set; }

        public PdfDocument PdfDocument { get; set; }

        /// <summary>
        /// Rules with the same name are alternatives; with this set, the rules of a group are read
        /// in order only until one gives a valid value.
        /// </summary>
        public bool ReadFirstOfGroupOnly { get; set; }

        /// <summary>
        /// Without this, a group of rules with no valid value fails the whole reading.
        /// </summary>
        public bool AllowFailedExtractions { get; set; }
    }
}
