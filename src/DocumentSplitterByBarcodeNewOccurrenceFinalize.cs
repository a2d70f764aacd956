/*
 * Reads every barcode in a PDF once, when the object is built, and groups the document's
 * zero-based page indices into batches that each end with a barcode page, which acts as the
 * separator closing the batch. Barcode data uses one-based page numbers, hence the index plus one
 * in each lookup. TryGetBatches drains the shared page queue while grouping. It can then drop a
 * trailing batch that has no closing barcode and strip barcode pages from every batch.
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
    /// Splits the document at every new barcode occurrence at the end of a batch (use when barcode is scanned before the following batch)
    /// </summary>
    public class DocumentSplitterByBarcodeNewOccurrenceFinalize
    {
        private PdfDocument _sourceDoc;
        private Queue<int> _pageIndices;

        private BarcodeSettings _barcodeSettings;
        private List<PDFBarcodeData> _barcodeData = new List<PDFBarcodeData>();
        private DataDetermination dataDetermination;

        public DocumentSplitterByBarcodeNewOccurrenceFinalize(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDoc = sourceDoc;
            _pageIndices = new Queue<int>(Enumerable.Range(0, _sourceDoc.Pages.Count));
            _barcodeSettings = settings.BarcodeSplittingSettings;
            dataDetermination = new DataDetermination()
            {
                BarcodePreprocessing = _barcodeSettings.Preprocessings,
                BarcodeFormat = settings.BarcodeSplittingSettings.Format
            };

            // If barcode reading fails, the constructor throws with the provider's message instead
            // of TryGetBatches returning false.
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

            // Declared outside the loop so that, after the loop, it still refers to the last batch
            // built, which the trailing-pages check inspects.
            List<int> batch = new List<int>();

            // Discards leading pages before the first barcode page; with exclusion on, that
            // barcode page is dropped too, otherwise it later forms a batch on its own.
            if (_barcodeSettings.SkipPagesUntilFirstValidBarcode)
            {
                while (_pageIndices.Any())
                {
                    if (!IsBatchFinal(_pageIndices.Peek()))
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
                batch = new List<int>();
                List<int> maybeBatch = new List<int>(batch);

                bool addPage = true;
                while (addPage && _pageIndices.Any())
                {
                    int nextPageIndex = _pageIndices.Peek();

                    batch = maybeBatch.ToList();
                    maybeBatch.Add(nextPageIndex);

                    // Pages without a barcode are taken one by one; the loop stops at the first
                    // barcode page without dequeuing it, so if that page comes first, batch stays
                    // empty.
                    addPage = BatchContainsNoLastBarcode(maybeBatch);
                    if (addPage)
                    {
                        batch = maybeBatch.ToList();

                        _pageIndices.Dequeue();
                    }
                }

                //Add separation page
                if (_pageIndices.Any())
                {
                    // The barcode page that stopped the loop is appended here to close the batch.
                    // Example: with five pages and a barcode only on index 1, the batches are
                    // [0,1] and [2,3,4].
                    int pageIndex = _pageIndices.Dequeue();
                    batch.Add(pageIndex);
                }

                if (batch.Any())
                {
                    batches.Add(batch);
                }
            }

            if (_barcodeSettings.SkipPagesAfterLastValidBarcode)
            {
                // In that example the last batch ends on page 4, which has no barcode, so [2,3,4]
                // is removed; an empty batch is never added, so a non-empty batch here is always
                // the last entry.
                if (batch.Any() && !IsBatchFinal(batch.Last()))
                {
                    batches.Remove(batches.Last());
                }
            }

            if (_barcodeSettings.ExcludeSeparationPages)
            {
                foreach (List<int> batchPageIndices in batches)
                {
                    // Removal happens only after grouping, so exclusion never changes where
                    // batches split; batches left empty are dropped next.
                    batchPageIndices.RemoveAll(pageIndex => IsBatchFinal(pageIndex));
                }

                batches.RemoveAll(pageList => !pageList.Any());
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// True when at least one barcode was found on the page.
        /// </summary>
        private bool IsBatchFinal(int pageIndex) => _barcodeData.Where(bd => bd.PageNumber == pageIndex + 1).ToList().Any();

        private bool BatchContainsNoLastBarcode(List<int> batch) => !_barcodeData.Where(bd => bd.PageNumber == batch.Last() + 1).ToList().Any();
    }
}
