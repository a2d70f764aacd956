/*
 * Splits a PDF into batches that each begin at a page matching the start keyword filters and run
 * until just before the next such page. TryGetBatches first drops every page before the first
 * valid start page. It then drains the queue page by page, and IsValidBatch rejects any page that
 * would open a new batch; the rejected page stays queued and starts the next batch. The queue is
 * consumed, so only the first call yields batches.
 */
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Net;
using PDFShared.Classes;

namespace PDFShared
{
    public class DocumentSplitterByKeywordClosedStartOpenEnd
    {
        private PdfDocument _sourceDoc;
        private Queue<int> _allPageIndexesInOrder;
        private SplittingSettings _settings;

        public DocumentSplitterByKeywordClosedStartOpenEnd(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDoc = sourceDoc;
            _allPageIndexesInOrder = new Queue<int>(Enumerable.Range(0, _sourceDoc.Pages.Count));
            _settings = settings;
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            //go to first page that complies to filters
            while (_allPageIndexesInOrder.Any() && !ValidFirstPage(_allPageIndexesInOrder.Peek()))
            {
                _allPageIndexesInOrder.Dequeue();
            }
            // After the leading skip, every remaining page lands in a batch. For example, with
            // start pages 2 and 5 in a seven-page document, pages 0 and 1 are dropped and the
            // batches are [2, 3, 4] and [5, 6].
            while (_allPageIndexesInOrder.Any())
            {
                List<int> lastBatch = new List<int>() { _allPageIndexesInOrder.Dequeue() };
                List<int> currentBatch = new List<int>(lastBatch);
                var addNextPage = true;
                while (addNextPage && _allPageIndexesInOrder.Any())
                {
                    var nextPageIndex = _allPageIndexesInOrder.Peek();
                    lastBatch = currentBatch.ToList();
                    currentBatch.Add(nextPageIndex);
                    addNextPage = IsValidBatch(currentBatch);
                    if (addNextPage) //there is another page added, so it has still a valid batch.
                    {
                        lastBatch = currentBatch.ToList();
                        _allPageIndexesInOrder.Dequeue();
                    }
                }
                if (lastBatch.Any())
                {
                    batches.Add(lastBatch);
                }
            }

            return string.IsNullOrEmpty(errorMessage);
        }
        /// <summary>
        /// Whitespace-only pages fail, and an empty setting lets any page with text pass;
        /// IsValidBatch applies the same filters with the result reversed.
        /// </summary>
        private bool ValidFirstPage(int pageIndex)
        {
            var page = _sourceDoc.Pages[pageIndex];
            var pageText = page.Text.GetText(0, page.Text.CountChars);
            if (string.IsNullOrWhiteSpace(pageText))
            {
                return false;
            }
            var hasFilterContain = string.IsNullOrWhiteSpace(_settings.FromPagesContaining) || Filter.IsValidProperty(_settings.FromPagesContaining, pageText, Filter.ComparisonOperators.Contains);
            var hasFilterNotContain = string.IsNullOrWhiteSpace(_settings.FromPagesNotContaining) || Filter.IsValidProperty(_settings.FromPagesNotContaining, pageText, Filter.ComparisonOperators.DoesNotContain);
            if (hasFilterContain && hasFilterNotContain)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false when the newly added last page has text and passes both start filters,
        /// which ends the current batch just before that page. Pages with only whitespace text
        /// never break a batch.
        /// </summary>
        private bool IsValidBatch(List<int> pageIndexes)
        {
            var page = _sourceDoc.Pages[pageIndexes.Last()];
            var pageText = page.Text.GetText(0, page.Text.CountChars);
            if (!string.IsNullOrWhiteSpace(pageText))
            {
                var hasFilterContain = string.IsNullOrWhiteSpace(_settings.FromPagesContaining) || Filter.IsValidProperty(_settings.FromPagesContaining, pageText, Filter.ComparisonOperators.Contains);
                var hasFilterNotContain = string.IsNullOrWhiteSpace(_settings.FromPagesNotContaining) || Filter.IsValidProperty(_settings.FromPagesNotContaining, pageText, Filter.ComparisonOperators.DoesNotContain);
                if (hasFilterContain && hasFilterNotContain)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
