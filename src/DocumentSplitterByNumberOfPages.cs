/*
 * Splits a PDF's pages into consecutive batches of a fixed size by draining a queue of zero-based
 * page indexes that the constructor fills once. Each batch is returned as a list of those indexes.
 */
using PDFShared.Classes;
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Net;

namespace PDFShared
{

    public class DocumentSplitterByNumberOfPages
    {
        private PdfDocument _sourceDocument;
        private Queue<int> _pageQueue;
        private SplittingSettings _settings;

        public DocumentSplitterByNumberOfPages(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDocument = sourceDoc;
            // The queue holds 0 to Count-1 and TryGetBatches consumes it, so a second call on the
            // same instance finds it empty and returns no batches.
            _pageQueue = new Queue<int>(Enumerable.Range(0, _sourceDocument.Pages.Count));
            _settings = settings;
        }
        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();

            while (_pageQueue.Any())
            {
                var roundBatch = new List<int> { _pageQueue.Dequeue() };
                var batch = new List<int>(roundBatch);

                var addPage = true;
                while (addPage && _pageQueue.Any())
                {
                    var peek = _pageQueue.Peek();

                    // The peeked page is tried in batch, while roundBatch keeps only the pages
                    // already accepted. If the size check fails, the peeked page stays queued and
                    // starts the next batch. With NumberOfPages 2 and five pages this gives [0,1],
                    // [2,3] and [4].
                    roundBatch = batch.ToList();
                    batch.Add(peek);

                    addPage = ShouldAddPage(batch);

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

            // errorMessage is never set in this class, so this returns true.
            return string.IsNullOrEmpty(errorMessage);
        }

        private bool ShouldAddPage(List<int> invoicePageNumbers) // true = continue adding pages
        {
            // A NumberOfPages of zero or less fails as soon as a second page is tried, which gives
            // one page per batch.
            return invoicePageNumbers.Count <= _settings.NumberOfPages;
        }
    }
}
