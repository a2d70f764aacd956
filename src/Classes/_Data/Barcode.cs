using IronBarCode;
using System.Linq;

namespace PDFShared.Classes._Data
{
    public class Barcode
    {
        //---------------------------------------------------------------------------

        /// <summary>
        /// Retrieve the BarcodeEncoding equivalent from a Barcode.Formats value.
        /// </summary>
        /// <param name="format">Barcode.Formats value.</param>
        /// <returns>Return IronBarCode.BarcodeEncoding.</returns>
        public static BarcodeEncoding GetBarcodeEncodingFromFormat(Formats format)
        {
            // A Formats value without a case here falls through to the
            // default and is read as QRCode.
            switch (format)
            {
                case Formats.Codabar: return BarcodeEncoding.Codabar;
                case Formats.Code39: return BarcodeEncoding.Code39;
                case Formats.Code93: return BarcodeEncoding.Code93;
                case Formats.Code128: return BarcodeEncoding.Code128;
                case Formats.EAN8: return BarcodeEncoding.EAN8;
                case Formats.EAN13: return BarcodeEncoding.EAN13;
                case Formats.ITF: return BarcodeEncoding.ITF;
                case Formats.UPCA: return BarcodeEncoding.UPCA;
                case Formats.UPCE: return BarcodeEncoding.UPCE;
                case Formats.MSI: return BarcodeEncoding.MSI;
                case Formats.Plessey: return BarcodeEncoding.Plessey;
                case Formats.Databar: return BarcodeEncoding.Databar;
                case Formats.Rss14: return BarcodeEncoding.Rss14;
                case Formats.PDF417: return BarcodeEncoding.PDF417;
                case Formats.Aztec: return BarcodeEncoding.Aztec;
                case Formats.DataMatrix: return BarcodeEncoding.DataMatrix;
                case Formats.MaxiCode: return BarcodeEncoding.MaxiCode;
                case Formats.QRCode: return BarcodeEncoding.QRCode;
                // IntelligentMail is the one name that differs between the two sides: the library
                // calls it OneCode. The reverse method maps it back the same way.
                case Formats.IntelligentMail: return BarcodeEncoding.OneCode;
                case Formats.PharmaCode: return BarcodeEncoding.PharmaCode;
                case Formats.Code128GS1: return BarcodeEncoding.Code128GS1;
                // An out-of-range integer cast to Formats also lands here. The caller gets QRCode
                // and cannot tell that the input was unmatched.
                default: return BarcodeEncoding.QRCode;
            }
        }

        //---------------------------------------------------------------------------

        /// <summary>
        /// Retrieve the Barcode.Formats equivalent from an Ironbarcode.BarcodeEncoding value.
        /// </summary>
        /// <param name="encoding">IronBarCode.BarcodeEncoding value.</param>
        /// <returns>Return Barcode.Formats.</returns>
        public static Formats GetFormatFromBarcodeEncoding(BarcodeEncoding encoding)
        {
            // This is the inverse of GetBarcodeEncodingFromFormat, so a round trip keeps the
            // values.
            switch (encoding)
            {
                case BarcodeEncoding.Codabar: return Formats.Codabar;
                case BarcodeEncoding.Code39: return Formats.Code39;
                case BarcodeEncoding.Code93: return Formats.Code93;
                case BarcodeEncoding.Code128: return Formats.Code128;
                case BarcodeEncoding.EAN8: return Formats.EAN8;
                case BarcodeEncoding.EAN13: return Formats.EAN13;
                case BarcodeEncoding.ITF: return Formats.ITF;
                case BarcodeEncoding.UPCA: return Formats.UPCA;
                case BarcodeEncoding.UPCE: return Formats.UPCE;
                case BarcodeEncoding.MSI: return Formats.MSI;
                case BarcodeEncoding.Plessey: return Formats.Plessey;
                case BarcodeEncoding.Databar: return Formats.Databar;
                case BarcodeEncoding.Rss14: return Formats.Rss14;
                case BarcodeEncoding.PDF417: return Formats.PDF417;
                case BarcodeEncoding.Aztec: return Formats.Aztec;
                case BarcodeEncoding.DataMatrix: return Formats.DataMatrix;
                case BarcodeEncoding.MaxiCode: return Formats.MaxiCode;
                case BarcodeEncoding.QRCode: return Formats.QRCode;
                case BarcodeEncoding.OneCode: return Formats.IntelligentMail;
                case BarcodeEncoding.PharmaCode: return Formats.PharmaCode;
                case BarcodeEncoding.Code128GS1: return Formats.Code128GS1;
                // Any library encoding not listed above comes back as QRCode. Two different
                // unmatched encodings therefore map to the same Formats value.
                default: return Formats.QRCode;
            }
        }

        //---------------------------------------------------------------------------

        /// <summary>
        /// Return the format description.
        /// </summary>
        /// <param name="format">Specify the format.</param>
        /// <returns>Return string.</returns>
        public static string GetFormatDescription(Formats format)
        {
            // Like the encoding mapping, this switch also covers PharmaCode.
            switch (format)
            {
                case Formats.Codabar: return Resources.FormatDescCodabar;
                case Formats.Code39: return Resources.FormatDescCode39;
                case Formats.Code93: return Resources.FormatDescCode93;
                case Formats.Code128: return Resources.FormatDescCode128;
                case Formats.EAN8: return Resources.FormatDescEAN8;
                case Formats.EAN13: return Resources.FormatDescEAN13;
                case Formats.ITF: return Resources.FormatDescITF;
                case Formats.UPCA: return Resources.FormatDescUPCA;
                case Formats.UPCE: return Resources.FormatDescUPCE;
                case Formats.MSI: return Resources.FormatDescMSI;
                case Formats.Plessey: return Resources.FormatDescPlessey;
                case Formats.Databar: return Resources.FormatDescDatabar;
                case Formats.Rss14: return Resources.FormatDescRss14;
                case Formats.PDF417: return Resources.FormatDescPDF417;
                case Formats.Aztec: return Resources.FormatDescAztec;
                case Formats.DataMatrix: return Resources.FormatDescDataMatrix;
                case Formats.MaxiCode: return Resources.FormatDescMaxiCode;
                case Formats.QRCode: return Resources.FormatDescQRCode;
                case Formats.IntelligentMail: return Resources.FormatDescIntelligentMail;
                case Formats.PharmaCode: return Resources.FormatDescPharmaCode;
                case Formats.Code128GS1: return Resources.FormatDescCode128GS1;
                // An unmatched value yields an empty string, never null. Callers that display or
                // concatenate the result need no null check.
                default: return string.Empty;
            }
        }

        //---------------------------------------------------------------------------

        /// <summary>
        /// Retrieve ReadingSpeed from Barcode.Preprocessings value.
        /// </summary>
        /// <param name="preprocessing">Barcode.Preprocessings.</param>
        /// <returns>IronBarCode.ReadingSpeed</returns>
        public static ReadingSpeed GetBarcodeReadingSpeedFromPreprocessing(Preprocessings preprocessing)
        {
            // Each Preprocessings member maps to the ReadingSpeed of the same name. Any other
            // integer falls back to the fastest setting, Faster.
            switch (preprocessing)
            {
                case Preprocessings.Faster: return ReadingSpeed.Faster;
                case Preprocessings.Balanced: return ReadingSpeed.Balanced;
                case Preprocessings.Detailed: return ReadingSpeed.Detailed;
                case Preprocessings.ExtremeDetail: return ReadingSpeed.ExtremeDetail;
                default: return ReadingSpeed.Faster;
            }
        }

        //---------------------------------------------------------------------------

        /// <summary>
        /// Return the detail description.
        /// </summary>
        /// <param name="preprocessing">Specify the value.</param>
        /// <returns>Return string.</returns>
        public static string GetPreprocessingDescription(Preprocessings preprocessing)
        {
            // This covers the same four members as the reading-speed mapping. An unmatched value
            // gives an empty string rather than null.
            switch (preprocessing)
            {
                case Preprocessings.Faster: return Resources.PreprocessDescFaster;
                case Preprocessings.Balanced: return Resources.PreprocessDescBalanced;
                case Preprocessings.Detailed: return Resources.PreprocessDescDetailed;
                case Preprocessings.ExtremeDetail: return Resources.PreprocessDescExtremeDetail;
                default: return string.Empty;
            }
        }

        //---------------------------------------------------------------------------

        /// <summary>
        /// Special enum for the barcode formats we can read.
        /// </summary>
        public enum Formats
        {
            /// <summary>
            /// The numbers are fixed explicitly, so reordering members keeps their integer values.
            /// Renumbering changes what any stored integer means. The declaration order differs
            /// from the order of the switches above.
            /// </summary>
            Codabar = 0,           // Codabar is a 1D format.
            Code39 = 1,            // Code 39 is a 1D format.
            Code93 = 2,            // Code 93 is a 1D format.
            Code128 = 3,            // Code 128 is a 1D format.
            Code128GS1 = 4,            // Code 128 GS1 is a 1D format.
            EAN8 = 5,            // EAN-8 is a 1D format.
            EAN13 = 6,            // EAN-13 is a 1D format.
            ITF = 7,                // ITF is a 1D format.
            UPCA = 8,            // UPCA is a 1D format.
            UPCE = 9,            // UPCE is a 1D format.
            MSI = 10,           // MSI is a 1D format.
            Plessey = 11,           // Plessey is a 1D format.
            Databar = 12,           // Databar is a 1D format.
            Rss14 = 13,           // Rss14 is a 1D format.
            PDF417 = 14,           // PDF417 is a stacked 2D format.
            Aztec = 15,           // Aztec is a 2D format.
            DataMatrix = 16,           // DataMatrix is a 2D format.
            MaxiCode = 17,           // MaxiCode is a 2D format.
            QRCode = 18,           // QR Code is a 2D format.
            IntelligentMail = 19,   // Intelligent Mail is a 1D format.
            PharmaCode = 20,            // PharmaCode is a 1D format.
        }

        /// <summary>
        /// Enumeration for the speeds for reading barcodes.
        /// </summary>
        public enum Preprocessings
        {
            /// <summary>
            /// The values rise from the quickest to the most thorough setting, so numeric
            /// comparisons follow that order. Zero, the default for an unset field, is Faster.
            /// </summary>
            Faster = 0,
            Balanced = 1,
            Detailed = 2,
            ExtremeDetail = 3,
        }
    }
}
