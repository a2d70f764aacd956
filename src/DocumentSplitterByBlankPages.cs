/*
 * Splits a PDF into page batches at pages whose text layer is blank, and leaves each such page out
 * of every batch. TryGetBatches takes zero-based page indices from a queue filled in the
 * constructor. For each next page it asks IsBatchFinalized, which returns true while that page has
 * non-whitespace text.
 */
namespace PDFShared
{
    using System.Collections.Generic;
    using System.Linq;

    using Patagames.Pdf.Net;

    using PDFShared.Classes;

    public class DocumentSplitterByBlankPages
    {
        private PdfDocument sourceDoc;
        private Queue<int> pageNumberQueue;
        private SplittingSettings settings;

        public DocumentSplitterByBlankPages(PdfDocument sourceDoc, SplittingSettings settings)
        {
            this.sourceDoc = sourceDoc;
            this.pageNumberQueue = new Queue<int>(Enumerable.Range(0, this.sourceDoc.Pages.Count));
            this.settings = settings;
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();

            while (this.pageNumberQueue.Any())
            {
                var batch = new List<int> { this.pageNumberQueue.Dequeue() };
                var currentBatch = new List<int>(batch);
                // The first page of a batch is never tested, so after two blank pages in a row the
                // second one opens the next batch.
                var proceed = true;

                while (proceed && this.pageNumberQueue.Any())
                {
                    var currentPageNumber = this.pageNumberQueue.Peek();
                    batch = currentBatch.ToList();
                    currentBatch.Add(currentPageNumber);
                    proceed = this.IsBatchFinalized(currentBatch);

                    if (proceed)
                        batch = currentBatch.ToList();

                    // Dequeued whether or not the page passed, so the blank page that stopped the
                    // run appears in no batch. Example: text, text, blank, text gives [0,1] and
                    // [3].
                    this.pageNumberQueue.Dequeue();
                }

                if (batch.Any())
                    batches.Add(batch);
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        private bool IsBatchFinalized(List<int> possibleCandidates)
        {
            var lastPage = this.sourceDoc.Pages[possibleCandidates.Last()];
            return !this.IsPageEmpty(lastPage);
        }

        /// <summary>
        /// Only extracted text counts, so a page holding just images is treated as blank.
        /// </summary>
        private bool IsPageEmpty(PdfPage page) => string.IsNullOrWhiteSpace(page.Text.GetText(0, page.Text.CountChars));
    }
}
