/*
 * Splits a PDF into batches of zero-based page indices, ending each batch with a page whose
 * barcode text matches the configured search phrases. Barcodes are read once in the constructor,
 * and TryGetBatches drains the page queue. ContinuesBatch decides whether a peeked page extends
 * the batch, and the page that stops it is appended as the batch's last page. Afterwards, a
 * trailing batch without a closing barcode can be dropped, and separator pages can be removed, in
 * that order.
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
    public class DocumentSplitterByBarcodeValueContainsTextFinalize
    {
        private PdfDocument sourceDocument = null;
        private Queue<int> pageQueue = null;
        private SplittingSettings.BarcodeSettings barcodeSettings = null;
        private Classes._Data.DataDetermination dataDetermination = null;
        /// <summary>
        /// PageNumber is one-based, so lookups use pageIndex + 1.
        /// </summary>
        List<PDFBarcodeData> pageBarcodes = new List<PDFBarcodeData>();

        public DocumentSplitterByBarcodeValueContainsTextFinalize(PdfDocument sourceDoc, SplittingSettings settings)
        {
            this.sourceDocument = sourceDoc;
            this.pageQueue = new Queue<int>(Enumerable.Range(0, this.sourceDocument.Pages.Count));
            this.barcodeSettings = settings.BarcodeSplittingSettings;
            this.dataDetermination = new Classes._Data.DataDetermination()
            {
                BarcodePreprocessing = this.barcodeSettings.Preprocessings,
                BarcodeFormat = settings.BarcodeSplittingSettings.Format
            };

            if (!PDFBarcodeProvider.Instance.TryReadBarcodesFromDocument(this.sourceDocument, this.dataDetermination, out List<PDFBarcodeData> bdList, out string errorMsg))
                throw new Exception(errorMsg);
            else
                this.pageBarcodes = bdList;
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            // Declared outside the loop so that after batching it still refers to the last batch
            // built, which the trailing-page check inspects.
            List<int> selectedBatch = new List<int>();

            // With matches on pages 2 and 5 of 0..5, pages 0 and 1 are dropped, and page 2,
            // meeting an empty batch, forms [2] by itself.
            if (this.barcodeSettings.SkipPagesUntilFirstValidBarcode)
            {
                while (this.pageQueue.Any() && !this.HasValidBarcode(this.pageQueue.Peek()))
                {
                    this.pageQueue.Dequeue();
                }
            }

            while (this.pageQueue.Any())
            {
                // Each batch starts empty, so a matching page at the head of the queue closes a
                // batch containing only itself.
                selectedBatch = new List<int>();
                List<int> contiguousBatch = new List<int>(selectedBatch);
                bool contiguous = true;

                // Non-matching pages are dequeued into the batch; the loop stops when a peeked
                // page matches, which leaves it queued, or when the queue runs out.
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

                // A non-empty queue here means the loop stopped on a matching page, which becomes
                // the closing page; matches on 2 and 5 of 0..5 give [0,1,2] and [3,4,5].
                if (this.pageQueue.Any())
                {
                    int next = this.pageQueue.Dequeue();
                    selectedBatch.Add(next);
                }

                if (selectedBatch.Any())
                    batches.Add(selectedBatch);
            }

            // If the queue ran out without a match, the last batch has no closing barcode; a match
            // only on page 2 of 0..4 leaves [3,4], removed here. The selectedBatch.Any() guard
            // keeps batches.Last() from throwing when there are no batches.
            if (this.barcodeSettings.SkipPagesAfterLastValidBarcode && selectedBatch.Any() && !this.HasValidBarcode(selectedBatch.Last()))
                batches.Remove(batches.Last());

            // Runs after the trailing check because selectedBatch is the same list as the last
            // batch, and removing its closing page first would change what that check sees.
            // Batches left empty, such as a lone [2], are dropped.
            if (this.barcodeSettings.ExcludeSeparationPages)
            {
                foreach (List<int> batch in batches)
                {
                    batch.RemoveAll(IsSeparationPage);
                }

                batches.RemoveAll(batch => !batch.Any());
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        bool HasValidBarcode(int pageIndex)
        {
            // Any non-blank text on the page that passes both phrase filters makes the page match;
            // a blank phrase skips its filter.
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
            // Returns false once the last listed page has a matching text, which halts growth of
            // the batch just before that page.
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
