/*
 * Splits a PDF into batches at separator pages, which are found by matching their text against the
 * configured contains and does-not-contain filters. Separator pages go into no batch. Pages are
 * drained from a queue of zero-based indexes that the constructor fills once.
 */
using PDFShared.Classes;
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Net;

namespace PDFShared
{
    public class DocumentSplitterBySeparatorPageWithText
    {
        private PdfDocument _sourceDocument;
        private Queue<int> _pageQueue;
        private SplittingSettings.SeparatorPageWithTextSplittingSettings _settings;

        public DocumentSplitterBySeparatorPageWithText(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDocument = sourceDoc;
            _pageQueue = new Queue<int>(Enumerable.Range(0, _sourceDocument.Pages.Count));
            _settings = settings.SeparatorPageWithTextSettings;
        }
        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();

            while (_pageQueue.Any())
            {
                var roundBatch = new List<int> { _pageQueue.Dequeue() };
                // A separator met at the start of a batch is dequeued and dropped, so a run of
                // consecutive separators produces no empty batches.
                if (!ShouldAddPage(roundBatch))
                {
                    continue;
                }
                var batch = new List<int>(roundBatch);

                var addPage = true;
                while (addPage && _pageQueue.Any())
                {
                    var peek = _pageQueue.Peek();

                    roundBatch = batch.ToList();
                    batch.Add(peek);

                    addPage = ShouldAddPage(batch);

                    if (addPage)
                    {
                        roundBatch = batch.ToList();
                    }

                    // The peeked page is dequeued whether or not it was accepted, so the separator
                    // that ends a batch is consumed rather than starting the next one. With page 2
                    // as a separator among five pages, the batches are [0,1] and [3,4].
                    _pageQueue.Dequeue();
                }
                if (roundBatch.Any())
                {
                    batches.Add(roundBatch);
                }
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        private bool ShouldAddPage(List<int> invoicePageNumbers) // true = continue adding pages
        {
            // Only the last page in the list is checked, because earlier pages were already
            // accepted.
            var page = _sourceDocument.Pages[invoicePageNumbers.Last()];
            var text = page.Text.GetText(0, page.Text.CountChars);
            if (!string.IsNullOrWhiteSpace(text))
            {
                //if the page text matches the separator filters -> batch is complete -> do not add page
                var pageContainsIsOk = string.IsNullOrWhiteSpace(_settings.PageContains) || Filter.IsValidProperty(_settings.PageContains, text, Filter.ComparisonOperators.Contains, false);
                var pageDoesNotContainIsOk = string.IsNullOrWhiteSpace(_settings.PageDoesNotContain) || Filter.IsValidProperty(_settings.PageDoesNotContain, text, Filter.ComparisonOperators.DoesNotContain, false);

                return !(pageContainsIsOk && pageDoesNotContainIsOk);
            }
            else
            {
                // A page with no text, or only whitespace, is never treated as a separator.
                return true;
            }
        }
    }
}
