/*
 * Splits a PDF into page batches, starting a new batch at a page whose barcode differs in format
 * or text from the last recorded one. The constructor reads every barcode of the document once
 * into _cachedBarcodes. TryGetBatches then walks a queue of zero-based page indices and asks
 * IsBatchFinalized about each next page; that method carries the current value in
 * previousBatchLastBarcode between calls. The queue is only filled in the constructor, so only the
 * first call to TryGetBatches yields batches.
 */
using System.Collections.Generic;
using System.Linq;
using PDFShared.Classes;
using PDFShared.Classes._Data;

namespace PDFShared
{
    using Patagames.Pdf.Net;

    public class DocumentSplitterByBarcodeValueHasChangedBegin
    {
        private PdfDocument sourceDoc;
        private Queue<int> pageNumberQueue;
        private SplittingSettings.BarcodeSettings settings;
        /// <summary>
        /// Barcode PageNumber is one-based, so every lookup adds one to the queue's zero-based page
        /// index.
        /// </summary>
        private List<PDFBarcodeData> _cachedBarcodes = new List<PDFBarcodeData>();
        private DataDetermination globalDataDetermination;
        /// <summary>
        /// Stays null until a page with a barcode is met, so pages before the first barcode never
        /// cause a split.
        /// </summary>
        private PDFBarcodeData previousBatchLastBarcode;

        public DocumentSplitterByBarcodeValueHasChangedBegin(PdfDocument sourceDoc, SplittingSettings settings)
        {
            this.sourceDoc = sourceDoc;
            this.pageNumberQueue = new Queue<int>(Enumerable.Range(0, this.sourceDoc.Pages.Count));
            this.settings = settings.BarcodeSplittingSettings;
            this.globalDataDetermination = new DataDetermination
            {
                BarcodePreprocessing = this.settings.Preprocessings,
                BarcodeFormat = settings.BarcodeSplittingSettings.Format
            };
            // A failed read throws, so an instance never exists without its barcode cache.
            if (!PDFBarcodeProvider.Instance.TryReadBarcodesFromDocument(this.sourceDoc, this.globalDataDetermination, out this._cachedBarcodes, out var errorMsg))
                throw new System.Exception(errorMsg);
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            // Cleared so that the first page examined seeds the comparison value instead of being
            // compared against it.
            this.previousBatchLastBarcode = null;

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
                var candidates = new List<int> { this.pageNumberQueue.Dequeue() };
                var newBatch = new List<int>(candidates);
                // A true result means the page continues the current batch.
                var goNextBatch = this.IsBatchFinalized(candidates);

                while (goNextBatch && this.pageNumberQueue.Any())
                {
                    var currentPageNumber = this.pageNumberQueue.Peek();
                    candidates = newBatch.ToList();
                    newBatch.Add(currentPageNumber);
                    // Example: five pages, barcode X on page 0 and Y on page 2. Pages 0 and 1
                    // continue X. Page 2 returns false and stays queued, so the batch is [0,1].
                    // The next outer pass then builds [2,3,4] under Y. A page repeating the
                    // current value never splits.
                    goNextBatch = this.IsBatchFinalized(newBatch);

                    if (goNextBatch)
                    {
                        candidates = newBatch.ToList();
                        this.pageNumberQueue.Dequeue();
                    }
                }

                // Runs only after the batch's boundaries are fixed, so barcode pages still decide
                // the splits; a batch left empty is skipped below.
                if (this.settings.ExcludeSeparationPages)
                    candidates.RemoveAll(this.HasBarcode);

                if (candidates.Any())
                    batches.Add(candidates);
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        private bool HasBarcode(int pageNumber) =>
            this._cachedBarcodes.Where(barcode => barcode.PageNumber == pageNumber + 1).ToList().Any();

        /// <summary>
        /// With no value recorded yet, it stores the page's last barcode, possibly null, and
        /// returns true. Otherwise it returns false when the last page holds a barcode that differs
        /// from the recorded one and records it. It returns true when no such barcode exists.
        /// </summary>
        private bool IsBatchFinalized(List<int> possibleCandidates)
        {
            var possibleSeparatorBarcodes = this._cachedBarcodes
                .Where(barcode => barcode.PageNumber == possibleCandidates.Last() + 1)
                .ToList();

            if (this.previousBatchLastBarcode == null)
            {
                this.previousBatchLastBarcode = possibleSeparatorBarcodes.LastOrDefault();
                return true;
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
