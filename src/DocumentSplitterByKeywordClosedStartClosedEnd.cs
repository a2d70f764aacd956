/*
 * Splits a PDF into batches that each open on a page matching the start keyword filters and close
 * on the next page matching the end keyword filters. TryGetBatches discards queued pages until it
 * reaches a valid first page. It then takes pages up to and including the first valid last page,
 * or to the end of the document if none follows. Pages between batches are dropped, and the queue
 * is consumed, so only the first call yields batches.
 */
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Net;
using PDFShared.Classes;

namespace PDFShared
{
    public class DocumentSplitterByKeywordClosedStartClosedEnd
    {
        private PdfDocument _sourceDoc;
        private Queue<int> _allPageIndexesInOrder;
        private SplittingSettings _settings;

        public DocumentSplitterByKeywordClosedStartClosedEnd(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDoc = sourceDoc;
            _allPageIndexesInOrder = new Queue<int>(Enumerable.Range(0, _sourceDoc.Pages.Count));
            _settings = settings;
        }
        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            // For example, with start keyword "Invoice" and end keyword "Total", pages before the
            // first "Invoice" page are skipped. If page 1 has "Invoice" and page 3 has "Total",
            // the batch is [1, 2, 3], and a later page holding both words forms a batch on its
            // own.
            do
            {
                while (_allPageIndexesInOrder.Any() && !ValidFirstPage(_allPageIndexesInOrder.Peek()))
                {
                    _allPageIndexesInOrder.Dequeue();
                }

                List<int> batch = new List<int>();
                while (_allPageIndexesInOrder.Any())
                {
                    // The start page is also tested as an end page, so a page that matches both
                    // sets of filters closes its own batch at once.
                    if (ValidLastPage(_allPageIndexesInOrder.Peek()))
                    {
                        batch.Add(_allPageIndexesInOrder.Dequeue());
                        break;
                    }
                    else
                    {
                        batch.Add(_allPageIndexesInOrder.Dequeue());
                    }
                }
                if (batch.Any())
                {
                    batches.Add(batch);
                }
            }
            while (_allPageIndexesInOrder.Any());

            return string.IsNullOrEmpty(errorMessage);
        }
        /// <summary>
        /// A page with only whitespace text never starts a batch. An empty setting passes, so when
        /// both start settings are empty, every page with text qualifies.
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
        /// Pages with only whitespace text can sit inside a batch but never end one.
        /// </summary>
        private bool ValidLastPage(int pageIndex)
        {
            var page = _sourceDoc.Pages[pageIndex];
            var pageText = page.Text.GetText(0, page.Text.CountChars);
            if (string.IsNullOrWhiteSpace(pageText))
            {
                return false;
            }
            var hasFilterContain = string.IsNullOrWhiteSpace(_settings.ToPagesContaining) || Filter.IsValidProperty(_settings.ToPagesContaining, pageText, Filter.ComparisonOperators.Contains);
            var hasFilterNotContain = string.IsNullOrWhiteSpace(_settings.ToPagesNotContaining) || Filter.IsValidProperty(_settings.ToPagesNotContaining, pageText, Filter.ComparisonOperators.DoesNotContain);
            if (hasFilterContain && hasFilterNotContain)
            {
                return true;
            }
            return false;
        }
    }
}
