/*
 * Picks the barcode-based splitting strategy for a PDF from its settings and hands the work to it.
 * TryGetBatches chooses one of six splitter classes by the trigger (a new occurrence, a changed
 * value, or a value containing text) and by the document creation type. It returns that splitter's
 * result and out values unchanged.
 */
using Patagames.Pdf.Net;
using PDFShared.Classes;
using System;
using System.Collections.Generic;

namespace PDFShared
{
    /// <summary>
    /// Holds the source document and settings only to pass them on; it does no splitting itself.
    /// </summary>
    public class DocumentSplitterByBarcode
    {
        PdfDocument SourceDoc;

        SplittingSettings Settings;

        /// <summary>
        /// The full settings are kept, and each splitter receives them whole, not just the barcode
        /// section read in TryGetBatches.
        /// </summary>
        public DocumentSplitterByBarcode(PdfDocument sourceDoc, SplittingSettings settings)
        {
            SourceDoc = sourceDoc;

            Settings = settings;
        }

        /// <summary>
        /// Any creation type other than BeginNewDocument selects the Finalize variant of the chosen
        /// trigger. A new splitter is built on each call, so no state carries over between calls.
        /// </summary>
        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            SplittingSettings.BarcodeSettings settings = Settings.BarcodeSplittingSettings;

            switch (settings.Trigger)
            {
                case SplittingSettings.BarcodeSettings.Triggers.NewOccurrence:

                    if (settings.DocumentCreationType == SplittingSettings.BarcodeSettings.DocumentCreationTypes.BeginNewDocument)
                    {
                        DocumentSplitterByBarcodeNewOccurrenceBegin splitter = new DocumentSplitterByBarcodeNewOccurrenceBegin(SourceDoc, Settings);

                        return splitter.TryGetBatches(out batches, out errorMessage);
                    }
                    else
                    {
                        DocumentSplitterByBarcodeNewOccurrenceFinalize splitter = new DocumentSplitterByBarcodeNewOccurrenceFinalize(SourceDoc, Settings);

                        return splitter.TryGetBatches(out batches, out errorMessage);
                    }

                case SplittingSettings.BarcodeSettings.Triggers.ValueHasChanged:

                    if (settings.DocumentCreationType == SplittingSettings.BarcodeSettings.DocumentCreationTypes.BeginNewDocument)
                    {
                        DocumentSplitterByBarcodeValueHasChangedBegin splitter = new DocumentSplitterByBarcodeValueHasChangedBegin(SourceDoc, Settings);

                        return splitter.TryGetBatches(out batches, out errorMessage);
                    }
                    else
                    {
                        DocumentSplitterByBarcodeValueHasChangedFinalize splitter = new DocumentSplitterByBarcodeValueHasChangedFinalize(SourceDoc, Settings);

                        return splitter.TryGetBatches(out batches, out errorMessage);
                    }

                case SplittingSettings.BarcodeSettings.Triggers.ValueContainsText:

                    if (settings.DocumentCreationType == SplittingSettings.BarcodeSettings.DocumentCreationTypes.BeginNewDocument)
                    {
                        DocumentSplitterByBarcodeValueContainsTextBegin splitter = new DocumentSplitterByBarcodeValueContainsTextBegin(SourceDoc, Settings);

                        return splitter.TryGetBatches(out batches, out errorMessage);
                    }
                    else
                    {
                        DocumentSplitterByBarcodeValueContainsTextFinalize splitter = new DocumentSplitterByBarcodeValueContainsTextFinalize(SourceDoc, Settings);

                        return splitter.TryGetBatches(out batches, out errorMessage);
                    }
                // Reached only for a Triggers value outside the three handled. It throws instead
                // of returning false with an errorMessage, so callers get an exception here.
                default:
                    throw new Exception("Unknown DocumentSplittingTrigger");
            }
        }
    }
}
