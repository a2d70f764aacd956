namespace PDFShared.Classes._Data
{
    /// <summary>
    /// Where a value is read in a document: the text after a keyword, the text inside an area of
    /// a page, or the text of a barcode. PageNumber 0 searches every page and the first page that
    /// gives a value wins; any other number reads that page only (1-based).
    /// </summary>
    public class DataDetermination
    {
        public DataDetermination()
        {
        }

        public DeterminationTypes DeterminationType { get; set; } = DeterminationTypes.Keyword;

        public int PageNumber { get; set; }

        /// <summary>
        /// The value is the rest of the line after the keyword, found ignoring case. Without a
        /// keyword the value is the whole text of the pages, as query rules search it.
        /// </summary>
        public string Keyword { get; set; } = string.Empty;

        /// <summary>
        /// The area in points (1/72 inch), measured from the top left corner of the page.
        /// </summary>
        public float AreaLeft { get; set; }

        public float AreaTop { get; set; }

        public float AreaWidth { get; set; }

        public float AreaHeight { get; set; }

        public Barcode.Formats BarcodeFormat { get; set; } = Barcode.Formats.QRCode;

        public Barcode.Preprocessings BarcodePreprocessing { get; set; } = Barcode.Preprocessings.Balanced;

        public enum DeterminationTypes
        {
            Keyword,
            Area,
            Barcode
        }
    }
}
