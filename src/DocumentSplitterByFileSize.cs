/*
 * Groups a PDF's pages into runs of consecutive pages whose exported size stays within the
 * configured limit in megabytes. TryGetBatches drains a queue of all page indexes, adds one page
 * at a time, and asks IsValidBatch to build and save the candidate batch. The first page that
 * pushes the batch over the limit stays queued and starts the next batch. The queue is consumed,
 * so only the first call on an instance yields batches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Patagames.Pdf;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;

namespace PDFShared
{
    using PDFShared.Classes;

    public class DocumentSplitterByFileSize
    {
        private PdfDocument _sourceDoc;
        private Queue<int> _allPageIndexesInOrder;
        private SplittingSettings _settings;

        public DocumentSplitterByFileSize(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _sourceDoc = sourceDoc;
            _allPageIndexesInOrder = new Queue<int>(Enumerable.Range(0, _sourceDoc.Pages.Count));
            _settings = settings;
        }
        public bool TryGetBatches
            (
            out List<List<int>> batches,
            out string errorMessage
            )
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            while (_allPageIndexesInOrder.Any())
            {
                List<int> lastBatch = new List<int>() { _allPageIndexesInOrder.Dequeue() };
                List<int> currentBatch = new List<int>(lastBatch);
                var addNextPage = true;
                while (addNextPage && _allPageIndexesInOrder.Any())
                {
                    var nextPageIndex = _allPageIndexesInOrder.Peek();
                    lastBatch = currentBatch.ToList();
                    currentBatch.Add(nextPageIndex);
                    // Each check rebuilds and saves the whole candidate batch, so the work for one
                    // batch grows with the square of its length.
                    addNextPage = IsValidBatch(currentBatch);
                    if (addNextPage) //there is another page added, so it has still a valid batch.
                    {
                        lastBatch = currentBatch.ToList();
                        _allPageIndexesInOrder.Dequeue();
                    }
                }
                if (lastBatch.Any())
                {
                    batches.Add(lastBatch);
                }
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        private bool IsValidBatch(List<int> pageIndexes)
        {
            // ImportPages takes one-based page numbers, so indexes [0, 1, 2] become "1,2,3".
            var pageRange
                = string.Join(",", pageIndexes.Select(x => x + 1));
            using (var splittedDoc = PdfDocument.CreateNew())
            {
                splittedDoc.Pages.ImportPages(_sourceDoc, pageRange ?? string.Empty, 0);
                // A single page is always accepted, so a page larger than the limit still becomes
                // a batch of its own.
                if (splittedDoc.Pages.Count == 1)//calculating the filesize does not work well with just one page.
                {
                    return true;
                }
                if (splittedDoc.Pages.Count > 0)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        splittedDoc.Save(ms, SaveFlags.ReAssignID | SaveFlags.RemoveUnused);
                        // The byte count is divided by 1024 twice, so a limit of 5 allows up to
                        // 5,242,880 bytes.
                        if ((((ms.Length / 1024f) / 1024f) <= _settings.FileSizeInMB))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

    }
}
