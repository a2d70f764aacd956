using Patagames.Pdf.Net;
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Reads the values of data extraction rules from a document and checks each value against
    /// its rule's verifications.
    /// </summary>
    public static class DataReader
    {
        /// <summary>
        /// Returns false with errorMsg set when the document can't be read, and false with errorMsg
        /// empty when a group of rules gave no valid value (unless AllowFailedExtractions); the
        /// failed results are then in the list.
        /// </summary>
        public static bool TryGetDocumentData(DataReaderConfig config, out List<DataExtractionResult> results, out string errorMsg)
        {
            results = new List<DataExtractionResult>();
            errorMsg = string.Empty;

            // Without rules the document is not opened, so a file that can't be opened fails no
            // task for want of data it doesn't need.
            if (!config.Rules.Items.Any())
            {
                return true;
            }

            PdfDocument pdfDocument = config.PdfDocument ?? PDFDataProvider.Instance.GetDocument(config.Path, out errorMsg);

            if (pdfDocument == null)
            {
                return false;
            }

            bool success = true;

            try
            {
                foreach (IGrouping<string, DataExtractionRule> group in config.Rules.Items.GroupBy(r => r.General.Name))
                {
                    bool groupIsValid = false;

                    foreach (DataExtractionRule rule in group)
                    {
                        DataExtractionResult result = GetResult(pdfDocument, rule);

                        results.Add(result);
                        groupIsValid |= GetIsValid(result);

                        if (groupIsValid && config.ReadFirstOfGroupOnly)
                        {
                            break;
                        }
                    }

                    success &= groupIsValid || config.AllowFailedExtractions;
                }
            }
            finally
            {
                // A document opened here by its path is closed here; a given one stays open.
                if (config.PdfDocument == null)
                {
                    pdfDocument.Dispose();
                }
            }

            return success;
        }

        /// <summary>
        /// One result per group of rules with the same name: its first valid result, or its first
        /// result when none is valid. Sorted by rule Id.
        /// </summary>
        public static List<DataExtractionResult> GetExtractionResultsPerGroupSorted(List<DataExtractionResult> results)
        {
            return results.GroupBy(r => r.Rule.General.Name)
                          .Select(g => g.FirstOrDefault(GetIsValid) ?? g.First())
                          .OrderBy(r => r.Rule.General.Id)
                          .ToList();
        }

        private static bool GetIsValid(DataExtractionResult result)
        {
            return string.IsNullOrEmpty(result.ErrorMessage) && result.Verification == Verifier.Verifications.None;
        }

        private static DataExtractionResult GetResult(PdfDocument pdfDocument, DataExtractionRule rule)
        {
            DataExtractionResult result = new DataExtractionResult { Rule = rule };

            try
            {
                if (!PDFDataExtractor.TryGetText(pdfDocument, rule.DataDetermination, out string text, out string errorMsg))
                {
                    result.ErrorMessage = errorMsg;

                    return result;
                }

                result.Value = GetValue(text, rule);

                // The verifier may rewrite its copy of the value while parsing a number; the
                // result keeps the value as read.
                new Verifier(rule, result.Value).GetIsValid(rule.Verifications, rule.General.DataType, out Verifier.Verifications failedVerification);

                result.Verification = failedVerification;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex));
                result.ErrorMessage = (ex.InnerException ?? ex).Message;
            }

            return result;
        }

        /// <summary>
        /// A date rule gives the first date found in the text, a query rule the value its query
        /// chooses; other rules give the text as read.
        /// </summary>
        private static string GetValue(string text, DataExtractionRule rule)
        {
            DataType dataType = rule.General.DataType;

            switch (dataType.Type)
            {
                case DataType.Types.Date:
                    if (dataType.GetHasActiveSearchForDates() && DateRegexBuilder.Instance.TryGetFirstDateTimeFromText(text, rule, out DateTime _, out string foundText))
                    {
                        return foundText;
                    }

                    break;

                case DataType.Types.Query:
                    {
                        QueryData queryData = dataType.QueryData;

                        if (!string.IsNullOrEmpty(queryData.SearchTermDC) && GetContains(text, queryData.SearchTermDC))
                        {
                            return queryData.ValueDC;
                        }

                        if (!string.IsNullOrEmpty(queryData.SearchTermDNC) && !GetContains(text, queryData.SearchTermDNC))
                        {
                            return queryData.ValueDNC;
                        }

                        return string.Empty;
                    }

                case DataType.Types.QueryWithList:
                    return GetQueryListEntries(dataType.QueryListData).FirstOrDefault(e => GetContains(text, e.SearchTerm)).Result ?? string.Empty;
            }

            return text ?? string.Empty;
        }

        /// <summary>
        /// A manual list entry is split at its first delimiter. An unknown dynamic list gives no
        /// entries.
        /// </summary>
        private static List<(string SearchTerm, string Result)> GetQueryListEntries(QueryListData queryListData)
        {
            if (queryListData.ListType == QueryListData.ListTypes.Dynamic)
            {
                DynamicQueryList list = _Options.Options.Instance.DynamicQueryLists.Items.FirstOrDefault(l => l.Name == queryListData.ListName);

                return list == null ? new List<(string, string)>() : ListReader.GetListEntriesForQuery(list);
            }

            return Verifier.GetSplitListText(queryListData.ListText, false)
                           .Where(e => !string.IsNullOrEmpty(queryListData.Delimiter) && e.Contains(queryListData.Delimiter))
                           .Select(e => (e.Substring(0, e.IndexOf(queryListData.Delimiter)), e.Substring(e.IndexOf(queryListData.Delimiter) + queryListData.Delimiter.Length)))
                           .ToList();
        }

        private static bool GetContains(string text, string searchTerm)
        {
            return !string.IsNullOrEmpty(searchTerm) && (text ?? string.Empty).IndexOf(searchTerm, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
