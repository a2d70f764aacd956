using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Patagames.Pdf.Net;
using PDFShared.Classes._Data;
using PDFShared.Classes._Filter;

namespace PDFShared.Classes
{
    /// <summary>
    /// The conditions a file must meet for a profile to be applied to it. A condition left empty,
    /// or with the operator None, accepts every file.
    /// </summary>
    public class Filter
    {
        #region enums

        public enum ComparisonOperators
        {
            Contains,
            DoesNotContain
        }

        /// <summary>
        /// Which name of the file a name condition is checked against.
        /// </summary>
        public enum Scopes
        {
            /// <summary>
            /// The name the file had when it was found, before any task renamed it.
            /// </summary>
            OnlyInitial
        }

        /// <summary>
        /// The conditions of a filter; IsValidFile lists those a file does not meet.
        /// </summary>
        public enum Criteria
        {
            FileName,
            FileSize,
            FileDate,
            PageCount,
            Text,
            Barcode
        }

        #endregion enums

        #region properties

        /// <summary>
        /// Text the file name must contain.
        /// </summary>
        public string FILE_Name_C { get; set; } = string.Empty;

        public Scopes FILE_Name_ScopeC { get; set; }

        /// <summary>
        /// Text the file name must not contain.
        /// </summary>
        public string FILE_Name_DNC { get; set; } = string.Empty;

        public Scopes FILE_Name_ScopeDNC { get; set; }

        public FileSizeFilter FILE_Size { get; set; } = new FileSizeFilter();

        /// <summary>
        /// Checked against the date the file was last changed.
        /// </summary>
        public DateFilter FILE_Date { get; set; } = new DateFilter();

        /// <summary>
        /// Whether the document's number of pages must be even or odd.
        /// </summary>
        public PageNumberOddEvenFilter PDF_PageCount { get; set; } = new PageNumberOddEvenFilter();

        /// <summary>
        /// Text the document must contain, or must not contain, as PDF_TextOptions says.
        /// </summary>
        public string PDF_Text { get; set; } = string.Empty;

        public FilterOptions PDF_TextOptions { get; set; } = new FilterOptions();

        public BarcodeFilter PDF_Barcode { get; set; } = new BarcodeFilter();

        #endregion properties

        #region constructors

        public Filter()
        {
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// True when the file meets every condition. Otherwise criteria lists the conditions it
        /// does not meet, and errorMessage is set only when the document could not be read for a
        /// condition (a file that merely does not match has no message).
        /// </summary>
        public bool IsValidFile(PDFInfo pdfInfo, out string errorMessage, out List<Criteria> criteria)
        {
            errorMessage = string.Empty;
            criteria = new List<Criteria>();

            if (!IsValidProperty(FILE_Name_C, GetFileName(pdfInfo, FILE_Name_ScopeC), ComparisonOperators.Contains) ||
                !IsValidProperty(FILE_Name_DNC, GetFileName(pdfInfo, FILE_Name_ScopeDNC), ComparisonOperators.DoesNotContain))
            {
                criteria.Add(Criteria.FileName);
            }

            if (!GetIsValidFileSize(pdfInfo.FileSize))
            {
                criteria.Add(Criteria.FileSize);
            }

            if (!FILE_Date.GetIsValidDate(pdfInfo.DateModified))
            {
                criteria.Add(Criteria.FileDate);
            }

            if ((PDF_PageCount.Operator == PageNumberOddEvenFilter.ComparisonOperators.Even && pdfInfo.Metadata.PageCount % 2 != 0) ||
                (PDF_PageCount.Operator == PageNumberOddEvenFilter.ComparisonOperators.Odd && pdfInfo.Metadata.PageCount % 2 == 0))
            {
                criteria.Add(Criteria.PageCount);
            }

            string path = pdfInfo.CurrentPath.GetFullPath();

            if (!string.IsNullOrEmpty(PDF_Text))
            {
                if (!PDFDataProvider.Instance.TryGetDocumentText(path, out string documentText, out errorMessage))
                {
                    criteria.Add(Criteria.Text);

                    return false;
                }

                if (!GetIsValidText(documentText))
                {
                    criteria.Add(Criteria.Text);
                }
            }

            if (PDF_Barcode.Operator != BarcodeFilter.ComparisonOperators.None)
            {
                if (!TryGetHasBarcode(path, out bool hasBarcode, out errorMessage))
                {
                    criteria.Add(Criteria.Barcode);

                    return false;
                }

                if (hasBarcode != (PDF_Barcode.Operator == BarcodeFilter.ComparisonOperators.MustContainBarcode))
                {
                    criteria.Add(Criteria.Barcode);
                }
            }

            return !criteria.Any();
        }

        /// <summary>
        /// True when itemValue meets the condition; an empty condition is met by every value. The
        /// comparison ignores case. With substitutesIncluded, white space (line breaks of extracted
        /// text included) is left out of both before comparing.
        /// </summary>
        public static bool IsValidProperty(string filterCondition, string itemValue, ComparisonOperators comparisonOperator, bool substitutesIncluded = false)
        {
            if (string.IsNullOrEmpty(filterCondition))
            {
                return true;
            }

            itemValue = itemValue ?? string.Empty;

            if (substitutesIncluded)
            {
                filterCondition = Regex.Replace(filterCondition, @"\s", string.Empty);
                itemValue = Regex.Replace(itemValue, @"\s", string.Empty);
            }

            bool contains = itemValue.IndexOf(filterCondition, StringComparison.CurrentCultureIgnoreCase) >= 0;

            return comparisonOperator == ComparisonOperators.Contains ? contains : !contains;
        }

        private static string GetFileName(PDFInfo pdfInfo, Scopes scope)
        {
            return scope == Scopes.OnlyInitial ? pdfInfo.OriginalPath.FileName : pdfInfo.CurrentPath.FileName;
        }

        /// <summary>
        /// Between includes both bounds.
        /// </summary>
        private bool GetIsValidFileSize(long fileSize)
        {
            switch (FILE_Size.Operator)
            {
                case FileSizeFilter.ComparisonOperators.LowerThan:
                    return fileSize < FILE_Size.Value1.GetFileSizeInBytes();

                case FileSizeFilter.ComparisonOperators.GreaterThan:
                    return fileSize > FILE_Size.Value1.GetFileSizeInBytes();

                case FileSizeFilter.ComparisonOperators.Between:
                    return fileSize >= FILE_Size.Value1.GetFileSizeInBytes() && fileSize <= FILE_Size.Value2.GetFileSizeInBytes();

                default:
                    return true;
            }
        }

        /// <summary>
        /// Leading and trailing spaces of PDF_Text count only when the options say so; a whole word
        /// must stand between word boundaries.
        /// </summary>
        private bool GetIsValidText(string documentText)
        {
            string text = PDF_TextOptions.EvaluateLeadingAndTrailingSpaces ? PDF_Text : PDF_Text.Trim();

            if (!PDF_TextOptions.SearchWholeWord)
            {
                return IsValidProperty(text, documentText, PDF_TextOptions.ComparisonOperator, true);
            }

            bool contains = Regex.IsMatch(documentText, @"\b" + Regex.Escape(text) + @"\b", RegexOptions.IgnoreCase);

            return PDF_TextOptions.ComparisonOperator == ComparisonOperators.Contains ? contains : !contains;
        }

        /// <summary>
        /// Whether the document has a barcode of the filter's format, on the pages of its page
        /// restriction, whose value meets the filter's value conditions.
        /// </summary>
        private bool TryGetHasBarcode(string path, out bool hasBarcode, out string errorMessage)
        {
            hasBarcode = false;

            using (PdfDocument pdfDocument = PDFDataProvider.Instance.GetDocument(path, out errorMessage))
            {
                if (pdfDocument == null)
                {
                    return false;
                }

                DataDetermination dataDetermination = new DataDetermination()
                {
                    BarcodeFormat = PDF_Barcode.BarcodeFormat,
                    BarcodePreprocessing = PDF_Barcode.BarcodePreprocessing
                };

                if (!PDFBarcodeProvider.Instance.TryReadBarcodesFromDocument(pdfDocument, dataDetermination, out List<PDFBarcodeData> barcodes, out errorMessage))
                {
                    return false;
                }

                // PageNumber counts from 1.
                hasBarcode = barcodes.Any(barcode =>
                    PDFDataProvider.GetIsValidPage(pdfDocument.Pages.Count, barcode.PageNumber - 1, GetPageText(pdfDocument, barcode.PageNumber - 1), PDF_Barcode.PageRestriction) &&
                    IsValidProperty(PDF_Barcode.BarcodeValue, barcode.Text, ComparisonOperators.Contains) &&
                    IsValidProperty(PDF_Barcode.BarcodeValueDNC, barcode.Text, ComparisonOperators.DoesNotContain));

                return true;
            }
        }

        private static string GetPageText(PdfDocument pdfDocument, int pageIndex)
        {
            PdfPage page = pdfDocument.Pages[pageIndex];

            return page.Text.GetText(0, page.Text.CountChars);
        }

        #endregion methods
    }
}
