/*
 * Reads every barcode in a PDF once, when the object is built, and groups the document's
 * zero-based page indices into batches that each start at a page carrying a barcode. Barcode data
 * uses one-based page numbers, so each lookup compares against the index plus one. TryGetBatches
 * drains the shared page queue, so a second call on the same instance finds it empty and returns
 * no batches.
 */
using Patagames.Pdf.Net;
using PDFShared.Classes;
using static PDFShared.Classes.SplittingSettings;
using PDFShared.Classes._Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared
{
    /// <summary>
    /// Splits the document at every new barcode occurrence at the beginning of a batch
    /// </summary>
    public class DocumentSplitterByBarcodeNewOccurrenceBegin
    {
        private PdfDocument _sourceDoc;
        private Queue<int> _pageIndices;

        private BarcodeSettings _barcodeSettings;
        private List<PDFBarcodeData> _barcodeData = new List<PDFBarcodeData>();
        private DataDetermination dataDetermination;

        public DocumentSplitterByBarcodeNewOccurrenceBegin(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDoc = sourceDoc;
            // Holds every page index in order; TryGetBatches dequeues from it, so no page ever
            // appears in two batches.
            _pageIndices = new Queue<int>(Enumerable.Range(0, _sourceDoc.Pages.Count));
            _barcodeSettings = settings.BarcodeSplittingSettings;
            dataDetermination = new DataDetermination()
            {
                BarcodePreprocessing = _barcodeSettings.Preprocessings,
                BarcodeFormat = settings.BarcodeSplittingSettings.Format
            };

            // If barcode reading fails, the constructor throws with the provider's message;
            // TryGetBatches does not report that failure.
            if (!PDFBarcodeProvider.Instance.TryReadBarcodesFromDocument(_sourceDoc, dataDetermination, out List<PDFBarcodeData> barcodeData, out string errorMessage))
            {
                throw new Exception(errorMessage);
            }

            _barcodeData = barcodeData;
        }

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();

            // Drops leading pages until the first page with a barcode; if no page has one, the
            // queue empties and no batches are returned.
            if (_barcodeSettings.SkipPagesUntilFirstValidBarcode)
            {
                while (_pageIndices.Any())
                {
                    if (!IsNewBatchBegin(_pageIndices.Peek()))
                    {
                        _pageIndices.Dequeue();
                    }
                    else if (_barcodeSettings.ExcludeSeparationPages)
                    {
                        _pageIndices.Dequeue();
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            while (_pageIndices.Any())
            {
                // The first page of a batch is always taken, so the barcode page that stopped the
                // previous batch opens this one.
                List<int> batch = new List<int> { _pageIndices.Dequeue() };
                List<int> maybeBatch = new List<int>(batch);

                bool addPage = true;
                while (addPage && _pageIndices.Any())
                {
                    int nextPageIndex = _pageIndices.Peek();

                    batch = maybeBatch.ToList();
                    maybeBatch.Add(nextPageIndex);

                    // Growth stops at a peeked page with a barcode; that page stays queued and
                    // batch keeps only the pages before it. Example: with five pages and a barcode
                    // only on index 2, the batches are [0,1] and [2,3,4].
                    addPage = BatchContainsNoLastBarcode(maybeBatch);
                    if (addPage)
                    {
                        batch = maybeBatch.ToList();

                        _pageIndices.Dequeue();
                    }
                }

                if (_barcodeSettings.ExcludeSeparationPages)
                {
                    // With separation pages excluded, that example becomes [0,1] and [3,4]; a
                    // batch made only of barcode pages ends up empty and is skipped below.
                    batch.RemoveAll(pageIndex => IsNewBatchBegin(pageIndex));
                }

                if (batch.Any())
                {
                    batches.Add(batch);
                }
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// True when at least one barcode was found on the page; several barcodes on one page give
        /// the same result.
        /// </summary>
        private bool IsNewBatchBegin(int pageIndex) => _barcodeData.Where(bd => bd.PageNumber == pageIndex + 1).ToList().Any();

        private bool BatchContainsNoLastBarcode(List<int> batch) => !_barcodeData.Where(bd => bd.PageNumber == batch.Last() + 1).ToList().Any();
    }
}
