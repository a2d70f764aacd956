/*
 * Splits a PDF into batches that each end at, and include, a page matching the end keyword
 * filters, starting at the first page or just after the previous end page. TryGetBatches dequeues
 * every page it checks, so no page is dropped, and it closes a batch right after IsValidBatch
 * reports an end page. Pages after the last end page form a final batch. The queue is consumed, so
 * only the first call yields batches.
 */
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Net;
using PDFShared.Classes;

namespace PDFShared
{
    public class DocumentSplitterByKeywordOpenStartClosedEnd
    {
        private PdfDocument _sourceDoc;
        private Queue<int> _allPageIndexesInOrder;
        private SplittingSettings _settings;

        public DocumentSplitterByKeywordOpenStartClosedEnd(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDoc = sourceDoc;
            _allPageIndexesInOrder = new Queue<int>(Enumerable.Range(0, _sourceDoc.Pages.Count));
            _settings = settings;
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            while (_allPageIndexesInOrder.Any())
            {
                List<int> lastBatch = new List<int>();
                List<int> currentBatch = new List<int>(lastBatch);
                var addNextPage = true;
                // For example, with end pages 2 and 4 in a six-page document, the batches are [0,
                // 1, 2], [3, 4] and [5].
                while (addNextPage && _allPageIndexesInOrder.Any())
                {
                    var nextPageIndex = _allPageIndexesInOrder.Peek();
                    lastBatch = currentBatch.ToList();
                    currentBatch.Add(nextPageIndex);
                    addNextPage = IsValidBatch(currentBatch);
                    lastBatch = currentBatch.ToList();
                    _allPageIndexesInOrder.Dequeue();
                }
                if (lastBatch.Any())
                {
                    batches.Add(lastBatch);
                }
            }
            return string.IsNullOrEmpty(errorMessage);
        }
        /// <summary>
        /// Returns false when the last page ends the batch, meaning it has text and passes both end
        /// filters. Pages with only whitespace text never end a batch.
        /// </summary>
        private bool IsValidBatch(List<int> pageIndexes)
        {
            var page = _sourceDoc.Pages[pageIndexes.Last()];
            var pageText = page.Text.GetText(0, page.Text.CountChars);
            if (!string.IsNullOrWhiteSpace(pageText))
            {
                var hasFilterContain = string.IsNullOrWhiteSpace(_settings.ToPagesContaining) || Filter.IsValidProperty(_settings.ToPagesContaining, pageText, Filter.ComparisonOperators.Contains);
                var hasFilterNotContain = string.IsNullOrWhiteSpace(_settings.ToPagesNotContaining) || Filter.IsValidProperty(_settings.ToPagesNotContaining, pageText, Filter.ComparisonOperators.DoesNotContain);
                if (hasFilterContain && hasFilterNotContain)
                {
                    return false;
                }
                return true;
            }
            return true;
        }
    }
}
