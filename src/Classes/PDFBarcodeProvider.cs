using IronBarCode;
using Patagames.Pdf;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PDFShared.Classes
{
    /// <summary>
    /// Reads the barcodes of a document: each page is rendered to an image and the image is read
    /// for barcodes of the format the data determination names.
    /// </summary>
    public class PDFBarcodeProvider
    {
        #region Singleton

        PDFBarcodeProvider()
        {
        }

        public static readonly PDFBarcodeProvider Instance = new PDFBarcodeProvider();

        #endregion

        /// <summary>
        /// Pages are rendered at this resolution; 200 dots per inch keep the narrow bars of a 1D
        /// code several pixels wide.
        /// </summary>
        private const int cRenderDPI = 200;

        /// <summary>
        /// Returns the barcodes page by page, in the order the reader finds them on a page. A
        /// failure on any page ends the reading; the barcodes of the pages before stay in the list.
        /// </summary>
        public bool TryReadBarcodesFromDocument(PdfDocument pdfDocument, DataDetermination dataDetermination, out List<PDFBarcodeData> barcodes, out string errorMessage)
        {
            barcodes = new List<PDFBarcodeData>();
            errorMessage = string.Empty;

            try
            {
                BarcodeReaderOptions options = new BarcodeReaderOptions
                {
                    Speed = Barcode.GetBarcodeReadingSpeedFromPreprocessing(dataDetermination.BarcodePreprocessing),
                    ExpectBarcodeTypes = Barcode.GetBarcodeEncodingFromFormat(dataDetermination.BarcodeFormat),
                    ExpectMultipleBarcodes = true
                };

                for (int pageIndex = 0; pageIndex < pdfDocument.Pages.Count; pageIndex++)
                {
                    using (Bitmap image = GetPageImage(pdfDocument.Pages[pageIndex]))
                    {
                        foreach (BarcodeResult result in BarcodeReader.Read(image, options))
                        {
                            barcodes.Add(new PDFBarcodeData
                            {
                                PageNumber = pageIndex + 1,
                                Format = Barcode.GetFormatFromBarcodeEncoding(result.BarcodeType),
                                Text = result.Value
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex));
                errorMessage = (ex.InnerException ?? ex).Message;
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        private static Bitmap GetPageImage(PdfPage page)
        {
            // Page sizes are in points, 72 to the inch.
            int width = (int)(page.Width / 72f * cRenderDPI);
            int height = (int)(page.Height / 72f * cRenderDPI);
            Bitmap image = new Bitmap(width, height);

            using (PdfBitmap pdfBitmap = new PdfBitmap(width, height, true, false))
            using (Graphics graphics = Graphics.FromImage(image))
            {
                pdfBitmap.FillRect(0, 0, width, height, FS_COLOR.Transparent);
                page.Render(pdfBitmap, 0, 0, width, height, PageRotate.Normal, RenderFlags.FPDF_PRINTING | RenderFlags.FPDF_ANNOT);

                // The page is drawn onto white, because the parts it leaves transparent would be
                // read as dark.
                graphics.Clear(Color.White);
                graphics.DrawImage(pdfBitmap.Image, 0, 0, width, height);
            }

            return image;
        }
    }
}
