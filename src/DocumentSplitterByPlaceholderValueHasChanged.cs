/*
 * Splits a PDF into batches of consecutive pages, starting a new batch whenever one selected data
 * extraction rule yields a value different from the value that opened the current batch. Each page
 * is checked by copying it alone into a temporary document, which is cleared and reused for every
 * check, and running the rule through the task's DataExtractionManager. comparisonValue is state
 * shared by TryGetBatches and ShouldAddPage: it carries the last value seen across batches and is
 * reset to null at the start of each TryGetBatches call.
 */
using PDFShared;
using PDFShared.Classes;
using PDFShared.Classes._Data;
using PDFShared.Classes._Service;
using Patagames.Pdf.Net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared
{
    public class DocumentSplitterByPlaceholderValueHasChanged
    {
        private PdfDocument _sourceDocument;
        private Queue<int> _pageQueue;
        private SplittingSettings.PlaceholderSplittingSettings _placeholderSettings;
        private Profile _profile;
        private TaskObjects _taskObjects;
        private List<DataExtractionRule> _extractionRules;

        /// <summary>
        /// Null means no page has yet produced a valid extraction. ShouldAddPage sets it from the
        /// first valid result and replaces it at each split.
        /// </summary>
        private string comparisonValue = null;
        
        public DocumentSplitterByPlaceholderValueHasChanged(TaskObjects taskObjects, PdfDocument sourceDoc, SplittingSettings settings)
        {
            _taskObjects = taskObjects;
            _profile = taskObjects.Profile;
            _sourceDocument = sourceDoc;
            _pageQueue = new Queue<int>(Enumerable.Range(0, _sourceDocument.Pages.Count));
            _placeholderSettings = settings.PlaceholderSettings;

            // The rule infos are refreshed before the lookup so the selected rule can be matched
            // by ID. If no rule matches, construction throws with the rule's name.
            _profile.ExtractionRules.UpdateRuleInfos(new List<RuleInfo>() { _placeholderSettings.RuleInfo });
            var extractionRule = _profile.ExtractionRules.Items.FirstOrDefault(IsSelectedRule);
            if (extractionRule == null)
            {
                throw new Exception(string.Format("Selected extraction rule '{0}' was not found.", _placeholderSettings.RuleInfo.Name));
            }

            _extractionRules = new List<DataExtractionRule>() { extractionRule };
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            // Keep track of the last batch value
            comparisonValue = null;

            using (var tempDocument = PdfDocument.CreateNew())
            {
                if (_placeholderSettings.SkipPagesUntilFirstValidDataExtraction)
                {
                    // Skip to first valid doc
                    while (_pageQueue.Any() && !HasValidDataExtraction(_pageQueue.Peek(), tempDocument, out errorMessage))
                    {
                        _pageQueue.Dequeue();
                    }
                }

                while (_pageQueue.Any())
                {

                    var roundBatch = new List<int> { _pageQueue.Dequeue() };
                    var batch = new List<int>(roundBatch);

                    // The first page of a new batch is the page that caused the previous split, so
                    // its value normally equals comparisonValue and this returns true. If it
                    // returns false, the inner loop is skipped and that page forms a batch by
                    // itself.
                    var addPage = ShouldAddPage(batch, tempDocument, out errorMessage);
                    while (addPage && _pageQueue.Any())
                    {
                        var peek = _pageQueue.Peek();

                        roundBatch = batch.ToList();
                        batch.Add(peek);

                        // Only the last page of batch is extracted. Suppose pages 0 to 3 yield A,
                        // A, B and no result. Page 2 differs, so [0,1] is closed, comparisonValue
                        // becomes B, and page 2 stays queued to start [2,3]. Page 3 has no result,
                        // so it joins that batch.
                        addPage = ShouldAddPage(batch, tempDocument, out errorMessage);
                        if (addPage)
                        {
                            roundBatch = batch.ToList();
                            _pageQueue.Dequeue();
                        }
                    }
                    if (roundBatch.Any())
                    {
                        batches.Add(roundBatch);
                    }
                }
            }

            // Any error message from the extraction calls is discarded, so this always reports
            // success.
            errorMessage = string.Empty;
            return true;
        }

        private bool HasValidDataExtraction(int invoiceStartPage, PdfDocument tempDocument, out string errorMessage)
        {
            // Deleting from the end empties the temporary document, so after the import below it
            // holds exactly one page.
            while (tempDocument.Pages.Count > 0)
            {
                tempDocument.Pages.DeleteAt(tempDocument.Pages.Count - 1);
            }
            // ImportPages takes a one-based page range string, so index 4 becomes "5". Inserting
            // at Count places the page at index 0 after the clearing.
            tempDocument.Pages.ImportPages(_sourceDocument, $"{invoiceStartPage + 1}", tempDocument.Pages.Count);
            if (_taskObjects.DataExtractionManager.TryGetDataExtractionResults(_profile, _taskObjects.PDFInfo, tempDocument, _extractionRules, out List<DataExtractionResult> results, out errorMessage) && results.Any())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool ShouldAddPage(List<int> invoicePageNumbers, PdfDocument tempDocument, out string errorMessage) // true = continue adding pages
        {
            while (tempDocument.Pages.Count > 0)
            {
                tempDocument.Pages.DeleteAt(tempDocument.Pages.Count - 1);
            }
            tempDocument.Pages.ImportPages(_sourceDocument, $"{invoicePageNumbers.Last() + 1}", tempDocument.Pages.Count);

            var valid = _taskObjects.DataExtractionManager.TryGetDataExtractionResults(_profile, tempDocument, _extractionRules, out List<DataExtractionResult> results, out errorMessage) && results.Any();

            // Until some page yields a value, every page is accepted, so pages before the first
            // valid extraction join the first batch.
            if (comparisonValue == null)
            {
                if (valid)
                {
                    comparisonValue = results.First().Value;
                }
                // First pass returns true
                return true;
            }
            else
            {
                if (valid) 
                {
                    // Check to see if the value is changed since the last time
                    if(comparisonValue != results.First().Value)
                    {
                        // Split here
                        comparisonValue = results.First().Value;
                        return false;
                    }
                }

                // A page with no valid result, or with the same value, stays in the current batch.
                return true;
            }
        }

        private bool IsSelectedRule(DataExtractionRule r) => r.General.Id == _placeholderSettings.RuleInfo.ID;
    }
}
