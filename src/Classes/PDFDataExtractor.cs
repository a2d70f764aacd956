using Patagames.Pdf;
using Patagames.Pdf.Net;
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes
{
    /// <summary>
    /// Reads the text a data determination points to from a document: the text after a keyword,
    /// the text inside an area, or the text of a barcode.
    /// </summary>
    public static class PDFDataExtractor
    {
        /// <summary>
        /// Fits before and after a match alike: the match must not start right after, or end right
        /// before, a letter or digit. So "12.03.2024" is found in "on 12.03.2024." but not in
        /// "A12.03.20245".
        /// </summary>
        public static readonly string HorizontalWordBoundaryRegex = @"(?:(?<![\p{L}\p{N}])|(?![\p{L}\p{N}]))";

        /// <summary>
        /// Gives null as text when nothing was found. errorMsg is set only when the document could
        /// not be read.
        /// </summary>
        public static bool TryGetText(PdfDocument pdfDocument, DataDetermination dataDetermination, out string text, out string errorMsg)
        {
            text = null;

            if (dataDetermination.DeterminationType == DataDetermination.DeterminationTypes.Barcode)
            {
                if (!PDFBarcodeProvider.Instance.TryReadBarcodesFromDocument(pdfDocument, dataDetermination, out List<PDFBarcodeData> barcodes, out errorMsg))
                {
                    return false;
                }

                text = barcodes.FirstOrDefault(b => GetIsSelectedPage(dataDetermination, b.PageNumber - 1))?.Text;

                return true;
            }

            errorMsg = string.Empty;

            // Without a keyword the text of all selected pages is the value.
            bool wholeText = dataDetermination.DeterminationType == DataDetermination.DeterminationTypes.Keyword && string.IsNullOrEmpty(dataDetermination.Keyword);
            List<string> pageTexts = new List<string>();

            for (int pageIndex = 0; pageIndex < pdfDocument.Pages.Count; pageIndex++)
            {
                if (!GetIsSelectedPage(dataDetermination, pageIndex))
                {
                    continue;
                }

                PdfPage page = pdfDocument.Pages[pageIndex];
                string pageText;

                if (dataDetermination.DeterminationType == DataDetermination.DeterminationTypes.Area)
                {
                    pageText = GetTextFromArea(page, dataDetermination);
                }
                else if (PDFDataProvider.TryGetPageText(page, out pageText, out errorMsg))
                {
                    pageText = wholeText ? pageText : GetTextAfterKeyword(pageText, dataDetermination.Keyword);
                }
                else
                {
                    return false;
                }

                if (wholeText)
                {
                    pageTexts.Add(pageText);
                }
                else if (!string.IsNullOrWhiteSpace(pageText))
                {
                    text = pageText.Trim();

                    break;
                }
            }

            if (wholeText)
            {
                text = string.Join(string.Empty, pageTexts);
            }

            return true;
        }

        private static bool GetIsSelectedPage(DataDetermination dataDetermination, int pageIndex)
        {
            return dataDetermination.PageNumber <= 0 || pageIndex == dataDetermination.PageNumber - 1;
        }

        /// <summary>
        /// The rest of the line after the first place the keyword stands, or null when the page
        /// does not hold the keyword.
        /// </summary>
        private static string GetTextAfterKeyword(string pageText, string keyword)
        {
            int index = pageText.IndexOf(keyword, StringComparison.CurrentCultureIgnoreCase);

            if (index < 0)
            {
                return null;
            }

            string rest = pageText.Substring(index + keyword.Length);

            return ListReader.GetTextAsStringList(rest, true).FirstOrDefault();
        }

        private static string GetTextFromArea(PdfPage page, DataDetermination dataDetermination)
        {
            // The area is measured from the top of the page, page coordinates from the bottom.
            FS_RECTF rect = new FS_RECTF(dataDetermination.AreaLeft,
                                         page.Height - dataDetermination.AreaTop,
                                         dataDetermination.AreaLeft + dataDetermination.AreaWidth,
                                         page.Height - dataDetermination.AreaTop - dataDetermination.AreaHeight);

            PDFPageRotator.GetHasCorrectedRotation(page, out PdfDocument pdfDocumentForRotation, out PdfPage rotatedPdfPage);

            try
            {
                return PDFPageRotator.GetTextFromRect(page, rotatedPdfPage, rect);
            }
            finally
            {
                pdfDocumentForRotation?.Dispose();
            }
        }
    }
}
