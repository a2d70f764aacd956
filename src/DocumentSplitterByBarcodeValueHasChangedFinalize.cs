/*
 * Splits a PDF into page batches that each end on a barcode page: a batch closes at a page whose
 * barcode differs in format or text from the last recorded one. The constructor caches every
 * barcode of the document once. TryGetBatches takes zero-based pages from a queue and asks
 * IsBatchFinalized whether each next page continues the run. It then pulls the page that stopped
 * the run into the batch. Afterwards it can drop a trailing batch that never reached a barcode,
 * and it can strip barcode pages. The queue is only filled in the constructor, so only the first
 * call yields batches.
 */
using System.Collections.Generic;
using System.Linq;
using PDFShared.Classes;
using PDFShared.Classes._Data;

namespace PDFShared
{
    using Patagames.Pdf.Net;

    public class DocumentSplitterByBarcodeValueHasChangedFinalize
    {
        private PdfDocument sourceDoc;
        private Queue<int> pageNumberQueue;
        private SplittingSettings.BarcodeSettings settings;
        private List<PDFBarcodeData> _cachedBarcodes = new List<PDFBarcodeData>();
        private DataDetermination globalDataDetermination;
        private PDFBarcodeData previousBatchLastBarcode;

        public DocumentSplitterByBarcodeValueHasChangedFinalize(PdfDocument sourceDoc, SplittingSettings settings)
        {
            this.sourceDoc = sourceDoc;
            this.pageNumberQueue = new Queue<int>(Enumerable.Range(0, this.sourceDoc.Pages.Count));
            this.settings = settings.BarcodeSplittingSettings;
            this.globalDataDetermination = new DataDetermination
            {
                BarcodePreprocessing = this.settings.Preprocessings,
                BarcodeFormat = settings.BarcodeSplittingSettings.Format
            };
            if (!PDFBarcodeProvider.Instance.TryReadBarcodesFromDocument(this.sourceDoc, this.globalDataDetermination, out this._cachedBarcodes, out var errorMsg))
                throw new System.Exception(errorMsg);
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            this.previousBatchLastBarcode = null;
            // Declared outside the loop so that afterwards it still refers to the last batch
            // added, which the trailing-batch check inspects.
            var newBatch = new List<int>();

            if (this.settings.SkipPagesUntilFirstValidBarcode)
            {
                while (this.pageNumberQueue.Any())
                {
                    if (this.HasBarcode(this.pageNumberQueue.Peek()))
                        break;

                    this.pageNumberQueue.Dequeue();
                }
            }

            while (this.pageNumberQueue.Any())
            {
                var currentPageNumber = this.pageNumberQueue.Dequeue();
                newBatch = new List<int> { currentPageNumber };
                var candidates = new List<int>(newBatch);
                // Example: five pages, barcode X on page 1 and Y on page 3. The run [0,1] stops at
                // X, and page 1 is then added, giving [0,1]. The run [2,3] stops at Y, giving
                // [2,3]. Page 4 empties the queue, giving [4].
                var goNextBatch = this.IsBatchFinalized(candidates);

                while (goNextBatch && this.pageNumberQueue.Any())
                {
                    currentPageNumber = this.pageNumberQueue.Peek();
                    // Holds the batch without the peeked page, so it is one shorter than
                    // candidates exactly when that page stopped the run.
                    newBatch = candidates.ToList();
                    candidates.Add(currentPageNumber);
                    goNextBatch = this.IsBatchFinalized(candidates);

                    if (goNextBatch)
                    {
                        newBatch = candidates.ToList();
                        this.pageNumberQueue.Dequeue();
                    }
                }

                // The page that stopped the run is pulled into this batch when the run was
                // stopped by a following page. The barcode page then closes the batch.
                if (this.pageNumberQueue.Any() && candidates.Count > newBatch.Count)
                {
                    var currentPageNumberToInclude = this.pageNumberQueue.Dequeue();
                    newBatch.Add(currentPageNumberToInclude);
                }

                if (newBatch.Any())
                    batches.Add(newBatch);
            }

            // Runs before barcode pages are excluded, so the final batch's last page is still
            // present. A final batch ending without a barcode, like [4] in the example, is
            // removed.
            if (this.settings.SkipPagesAfterLastValidBarcode && newBatch.Any() && !this.HasBarcode(newBatch.Last()))
                batches.Remove(batches.Last());

            if (this.settings.ExcludeSeparationPages)
            {
                foreach (var batch in batches)
                    batch.RemoveAll(this.HasBarcode);

                // A batch made only of barcode pages, such as one opened directly on a barcode
                // page, becomes empty here and is dropped.
                batches.RemoveAll(possibleBatch => !possibleBatch.Any());
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        private bool HasBarcode(int pageNumber) =>
            this._cachedBarcodes.Where(barcode => barcode.PageNumber == pageNumber + 1).ToList().Any();

        /// <summary>
        /// Unlike DocumentSplitterByBarcodeValueHasChangedBegin, a page holding barcodes returns
        /// false when no value is recorded yet, and it sets the value. So the very first barcode
        /// page also closes a batch. After that, only a barcode differing from the recorded one
        /// stops the run, and a repeat of the same value does not.
        /// </summary>
        private bool IsBatchFinalized(List<int> possibleCandidates)
        {
            var possibleSeparatorBarcodes = this._cachedBarcodes
                .Where(barcode => barcode.PageNumber == possibleCandidates.Last() + 1)
                .ToList();

            if (this.previousBatchLastBarcode == null)
            {
                this.previousBatchLastBarcode = possibleSeparatorBarcodes.LastOrDefault();
                return !possibleSeparatorBarcodes.Any();
            }

            var newBarcodeFound =
                possibleSeparatorBarcodes.LastOrDefault(barcode => barcode.Format != this.previousBatchLastBarcode.Format ||  barcode.Text != this.previousBatchLastBarcode.Text);

            if (newBarcodeFound != null)
            {
                this.previousBatchLastBarcode = newBarcodeFound;
                return false;
            }

            return true;
        }
    }
}
