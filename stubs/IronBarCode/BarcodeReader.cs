// Stands in for IronBarCode's reader and its enums (Iron Software); decoding is done by ZXing.Net.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZXing;

namespace IronBarCode
{
    /// <summary>
    /// This is a plain enum here, whereas IronBarCode's is a flags enum, so types cannot be
    /// combined. Each value that Read is given needs its own entry in Formats, or the lookup there
    /// throws KeyNotFoundException.
    /// </summary>
    public enum BarcodeEncoding
    {
        Aztec,
        Codabar,
        Code128,
        Code128GS1,
        Code39,
        Code93,
        Databar,
        DataMatrix,
        EAN13,
        EAN8,
        ITF,
        MaxiCode,
        MSI,
        OneCode,
        PDF417,
        PharmaCode,
        Plessey,
        QRCode,
        Rss14,
        UPCA,
        UPCE
    }

    /// <summary>
    /// From the quickest to the most thorough reading.
    /// </summary>
    public enum ReadingSpeed
    {
        Faster,
        Balanced,
        Detailed,
        ExtremeDetail
    }

    public class BarcodeReaderOptions
    {
        public ReadingSpeed Speed { get; set; } = ReadingSpeed.Balanced;

        public BarcodeEncoding ExpectBarcodeTypes { get; set; } = BarcodeEncoding.QRCode;

        /// <summary>
        /// Off: only the first barcode found in an image is read.
        /// </summary>
        public bool ExpectMultipleBarcodes { get; set; }
    }

    public class BarcodeResult
    {
        public BarcodeResult(string value, BarcodeEncoding barcodeType)
        {
            Value = value;
            BarcodeType = barcodeType;
        }

        public string Value { get; }

        public BarcodeEncoding BarcodeType { get; }
    }

    public static class BarcodeReader
    {
        private static readonly Dictionary<BarcodeEncoding, BarcodeFormat[]> Formats = new Dictionary<BarcodeEncoding, BarcodeFormat[]>
        {
            { BarcodeEncoding.Aztec, new[] { BarcodeFormat.AZTEC } },
            { BarcodeEncoding.Codabar, new[] { BarcodeFormat.CODABAR } },
            { BarcodeEncoding.Code128, new[] { BarcodeFormat.CODE_128 } },
            { BarcodeEncoding.Code128GS1, new[] { BarcodeFormat.CODE_128 } },
            { BarcodeEncoding.Code39, new[] { BarcodeFormat.CODE_39 } },
            { BarcodeEncoding.Code93, new[] { BarcodeFormat.CODE_93 } },
            { BarcodeEncoding.Databar, new[] { BarcodeFormat.RSS_14, BarcodeFormat.RSS_EXPANDED } },
            { BarcodeEncoding.DataMatrix, new[] { BarcodeFormat.DATA_MATRIX } },
            { BarcodeEncoding.EAN13, new[] { BarcodeFormat.EAN_13 } },
            { BarcodeEncoding.EAN8, new[] { BarcodeFormat.EAN_8 } },
            { BarcodeEncoding.ITF, new[] { BarcodeFormat.ITF } },
            { BarcodeEncoding.MaxiCode, new[] { BarcodeFormat.MAXICODE } },
            { BarcodeEncoding.MSI, new[] { BarcodeFormat.MSI } },
            { BarcodeEncoding.OneCode, new[] { BarcodeFormat.IMB } },
            { BarcodeEncoding.PDF417, new[] { BarcodeFormat.PDF_417 } },
            { BarcodeEncoding.PharmaCode, new[] { BarcodeFormat.PHARMA_CODE } },
            { BarcodeEncoding.Plessey, new[] { BarcodeFormat.PLESSEY } },
            { BarcodeEncoding.QRCode, new[] { BarcodeFormat.QR_CODE } },
            { BarcodeEncoding.Rss14, new[] { BarcodeFormat.RSS_14 } },
            { BarcodeEncoding.UPCA, new[] { BarcodeFormat.UPC_A } },
            { BarcodeEncoding.UPCE, new[] { BarcodeFormat.UPC_E } },
        };

        /// <summary>
        /// Reads every barcode of the expected type in the image; none found gives an empty list.
        /// Balanced and slower readings try harder, Detailed also reads inverted codes and
        /// ExtremeDetail also turns the image.
        /// </summary>
        public static List<BarcodeResult> Read(Image image, BarcodeReaderOptions options)
        {
            var reader = new ZXing.BarcodeReader
            {
                AutoRotate = options.Speed == ReadingSpeed.ExtremeDetail,
                TryInverted = options.Speed >= ReadingSpeed.Detailed
            };
            reader.Options.PossibleFormats = Formats[options.ExpectBarcodeTypes];
            reader.Options.TryHarder = options.Speed >= ReadingSpeed.Balanced;
            reader.Options.AssumeGS1 = options.ExpectBarcodeTypes == BarcodeEncoding.Code128GS1;

            using (var bitmap = new Bitmap(image))
            {
                var results = options.ExpectMultipleBarcodes
                    ? reader.DecodeMultiple(bitmap) ?? new Result[0]
                    : new[] { reader.Decode(bitmap) }.Where(result => result != null).ToArray();
                // Each result is tagged with the requested type rather than the symbology ZXing
                // decoded, unlike IronBarCode, which reports the type it found. For example,
                // RSS_14 and RSS_EXPANDED reads both come back as Databar.
                return results.Select(result => new BarcodeResult(result.Text, options.ExpectBarcodeTypes)).ToList();
            }
        }
    }
}
