/*
 * Runs data extraction rules on a PDF through DataReader and reduces the outcome to a success
 * flag, a result list and an error message. The two shorter overloads forward to the full one,
 * which wraps the rules and the source, a file path or an open document, in a reader config.
 */
using PDFShared.Classes;
using PDFShared.Classes._Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDFShared.Classes._Service
{
    public class DataExtractionManager
    {
        public DataExtractionManager()
        {

        }

        public bool TryGetDataExtractionResults(Profile profile, PDFInfo pdfInfo, out List<DataExtractionResult> extractionResults, out string errorMsg)
        {
            // Uses the profile's own rules on the file at the info's current path, with no open
            // document.
            return TryGetDataExtractionResults(profile, pdfInfo, null, profile.ExtractionRules.Items, out extractionResults, out errorMsg);
        }

        public bool TryGetDataExtractionResults(Profile profile, Patagames.Pdf.Net.PdfDocument pdfDocument, List<DataExtractionRule> dataExtractionRules, out List<DataExtractionResult> extractionResults, out string errorMsg)
        {
            // Uses an open document and rules chosen by the caller; no file path is passed.
            return TryGetDataExtractionResults(profile, null, pdfDocument, dataExtractionRules, out extractionResults, out errorMsg);
        }

        public bool TryGetDataExtractionResults(Profile profile, PDFInfo pdfInfo, Patagames.Pdf.Net.PdfDocument pdfDocument, List<DataExtractionRule> dataExtractionRules, out List<DataExtractionResult> extractionResults, out string errorMsg)
        {
            var success = false;
            var rules = new DataExtractionRules()
            {
                Items = dataExtractionRules
            };

            // Only the first result of each group is read, and any failed extraction makes the
            // whole read fail.
            var config = new DataReaderConfig()
            {
                Rules = rules,
                Path = pdfInfo?.CurrentPath.GetFullPath(),
                ReadFirstOfGroupOnly = true,
                AllowFailedExtractions = false,
                PdfDocument = pdfDocument
            };

            if (DataReader.TryGetDocumentData(config, out extractionResults, out errorMsg))
            {
                // On success the results are regrouped and sorted per group by DataReader.
                extractionResults = DataReader.GetExtractionResultsPerGroupSorted(extractionResults);
                success = true;
            }
            else if (string.IsNullOrEmpty(errorMsg))
            {
                // When DataReader gives no message, one is built from the first result with an
                // error or with a verification other than None, prefixed by the rule name; the
                // error text wins over the verification. If no such result exists, false is
                // returned with an empty message.
                var cancelExtractionResult = extractionResults.FirstOrDefault(result => !string.IsNullOrEmpty(result.ErrorMessage) || result.Verification != Verifier.Verifications.None);
                if (cancelExtractionResult != null)
                {
                    if (!string.IsNullOrEmpty(cancelExtractionResult.ErrorMessage))
                    {
                        errorMsg = cancelExtractionResult.Rule.General.Name + ": " + cancelExtractionResult.ErrorMessage;
                    }
                    else
                    {
                        errorMsg = cancelExtractionResult.Rule.General.Name + ": " + Verifier.GetVerificationFailureDescription(cancelExtractionResult.Verification);
                    }
                }
            }

            return success;
        }
    }
}
