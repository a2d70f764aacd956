/*
 * Picks one of three keyword splitters according to which filter settings are set, and returns
 * that splitter's batches unchanged.
 */
using System.Collections.Generic;
using Patagames.Pdf.Net;

namespace PDFShared
{
    using PDFShared.Classes;

    public class DocumentSplitterByKeyword
    {
        private SplittingSettings _settings;
        private PdfDocument _sourceDoc;

        public DocumentSplitterByKeyword(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDoc = sourceDoc;
            _settings = settings;
        }
        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            // A side counts as open only when both its contains and not-contains settings are null
            // or empty. A whitespace-only value counts as set here, although the splitters'
            // filters ignore it.
            var hasOpenStart = string.IsNullOrEmpty(_settings.FromPagesContaining) && string.IsNullOrEmpty(_settings.FromPagesNotContaining);
            var hasOpenEnd = string.IsNullOrEmpty(_settings.ToPagesContaining) && string.IsNullOrEmpty(_settings.ToPagesNotContaining);

            if (hasOpenStart && !hasOpenEnd)
            {
                var splitter = new DocumentSplitterByKeywordOpenStartClosedEnd(_sourceDoc, _settings);
                return splitter.TryGetBatches(out batches, out errorMessage);
            }
            else if (!hasOpenStart && hasOpenEnd)
            {
                var splitter = new DocumentSplitterByKeywordClosedStartOpenEnd(_sourceDoc, _settings);
                return splitter.TryGetBatches(out batches, out errorMessage);
            }
            else
            {
                // This branch is reached when both sides are closed or both are open. With no
                // filters at all, this splitter makes one batch for each page that has text.
                var splitter = new DocumentSplitterByKeywordClosedStartClosedEnd(_sourceDoc, _settings);
                return splitter.TryGetBatches(out batches, out errorMessage);
            }



        }
    }
}
