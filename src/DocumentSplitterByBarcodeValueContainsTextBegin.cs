/*
 * Splits a PDF into batches of zero-based page indices, starting a new batch at each page whose
 * barcode text matches the configured search phrases. The constructor reads every barcode in the
 * document once. TryGetBatches then drains a queue of page indices, using ContinuesBatch to decide
 * whether the next page joins the current batch. HasValidBarcode is used to skip leading pages and
 * to drop separator pages. The queue is consumed, so a second TryGetBatches call on the same
 * instance yields no batches.
 */
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Actions;
using PDFShared.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace PDFShared
{
    public class DocumentSplitterByBarcodeValueContainsTextBegin
    {
        private PdfDocument sourceDocument = null;
        /// <summary>
        /// Holds page indices 0 to Count-1 in order; TryGetBatches dequeues from it and nothing
        /// refills it.
        /// </summary>
        private Queue<int> pageQueue = null;
        private SplittingSettings.BarcodeSettings barcodeSettings = null;
        private Classes._Data.DataDetermination dataDetermination = null;
        /// <summary>
        /// Barcode PageNumber values are one-based, hence the pageIndex + 1 comparisons below.
        /// </summary>
        List<PDFBarcodeData> pageBarcodes = new List<PDFBarcodeData>();

        public DocumentSplitterByBarcodeValueContainsTextBegin(PdfDocument sourceDoc, SplittingSettings settings)
        {
            this.sourceDocument = sourceDoc;
            this.pageQueue = new Queue<int>(Enumerable.Range(0, this.sourceDocument.Pages.Count));
            this.barcodeSettings = settings.BarcodeSplittingSettings;
            this.dataDetermination = new Classes._Data.DataDetermination()
            {
                BarcodePreprocessing = this.barcodeSettings.Preprocessings,
                BarcodeFormat = settings.BarcodeSplittingSettings.Format
            };

            // Reading failures surface as an exception from the constructor, not through
            // TryGetBatches.
            if (!PDFBarcodeProvider.Instance.TryReadBarcodesFromDocument(this.sourceDocument, this.dataDetermination, out List<PDFBarcodeData> bdList, out string errorMsg))
                throw new Exception(errorMsg);
            else
                this.pageBarcodes = bdList;
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();

            // With matches on pages 2 and 4 of pages 0..4, pages 0 and 1 are discarded and never
            // reach a batch.
            if (this.barcodeSettings.SkipPagesUntilFirstValidBarcode)
            {
                while (this.pageQueue.Any() && !this.HasValidBarcode(this.pageQueue.Peek()))
                {
                    this.pageQueue.Dequeue();
                }
            }

            while (this.pageQueue.Any())
            {
                // The dequeued page opens the batch whether or not it matches, so a matching page
                // becomes the first page of its batch.
                List<int> selectedBatch = new List<int> { this.pageQueue.Dequeue() };
                List<int> contiguousBatch = new List<int>(selectedBatch);
                bool contiguous = true;

                // A peeked page is dequeued only if it continues the batch, so a matching page
                // stays queued to open the next one; matches on pages 0 and 3 of 0..4 give [0,1,2]
                // and [3,4].
                while (contiguous && this.pageQueue.Any())
                {
                    int next = this.pageQueue.Peek();
                    selectedBatch = contiguousBatch.ToList();
                    contiguousBatch.Add(next);
                    contiguous = this.ContinuesBatch(contiguousBatch);

                    if (contiguous)
                    {
                        selectedBatch = contiguousBatch.ToList();
                        this.pageQueue.Dequeue();
                    }
                }

                // In that example this yields [1,2] and [4]; a batch holding only a matching page
                // becomes empty and is not added.
                if (this.barcodeSettings.ExcludeSeparationPages)
                    selectedBatch.RemoveAll(IsSeparationPage);

                if (selectedBatch.Any())
                    batches.Add(selectedBatch);
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        bool HasValidBarcode(int pageIndex)
        {
            // A page matches when at least one non-blank barcode text passes both
            // Filter.IsValidProperty checks (contains SearchPhraseC, does not contain
            // SearchPhraseDNC); a blank phrase imposes no condition.
            foreach (string barcodeValue in this.pageBarcodes.Where(barcodeData => barcodeData.PageNumber == pageIndex + 1).ToList().Select(barcodeData => barcodeData.Text).Where(value => !string.IsNullOrWhiteSpace(value)))
            {
                bool condC = string.IsNullOrWhiteSpace(this.barcodeSettings.SearchPhraseC) || Filter.IsValidProperty(this.barcodeSettings.SearchPhraseC, barcodeValue, Filter.ComparisonOperators.Contains);
                bool condDNC = string.IsNullOrWhiteSpace(this.barcodeSettings.SearchPhraseDNC) || Filter.IsValidProperty(this.barcodeSettings.SearchPhraseDNC, barcodeValue, Filter.ComparisonOperators.DoesNotContain);

                if (condC && condDNC)
                    return true;
            }

            return false;
        }

        bool ContinuesBatch(List<int> batch)
        {
            // Only the last listed page is examined; it continues the batch when none of its texts
            // match, including when it has no barcodes.
            foreach (string barcodeValue in this.pageBarcodes.Where(barcodeData => barcodeData.PageNumber == batch.Last() + 1).ToList().Select(barcodeData => barcodeData.Text).Where(value => !string.IsNullOrWhiteSpace(value)))
            {
                bool condC = string.IsNullOrWhiteSpace(this.barcodeSettings.SearchPhraseC) || Filter.IsValidProperty(this.barcodeSettings.SearchPhraseC, barcodeValue, Filter.ComparisonOperators.Contains);
                bool condDNC = string.IsNullOrWhiteSpace(this.barcodeSettings.SearchPhraseDNC) || Filter.IsValidProperty(this.barcodeSettings.SearchPhraseDNC, barcodeValue, Filter.ComparisonOperators.DoesNotContain);

                if (condC && condDNC)
                    return false;
            }

            return true;
        }

        bool IsSeparationPage(int pageIndex)
        {
            return this.HasValidBarcode(pageIndex);
        }
    }
}
