using PDFShared.Classes._Data;

namespace PDFShared.Classes
{
    /// <summary>
    /// One barcode read from a document. PageNumber is 1-based.
    /// </summary>
    public class PDFBarcodeData
    {
        public PDFBarcodeData()
        {
        }

        public int PageNumber { get; set; }

        public Barcode.Formats Format { get; set; }

        public string Text { get; set; } = string.Empty;
    }
}
