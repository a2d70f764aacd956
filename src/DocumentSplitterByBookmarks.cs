/*
 * Groups a PDF's pages into runs of consecutive pages that fall under the same bookmark title, and
 * returns each run as a list of zero-based page indexes. The constructor collects the usable
 * bookmarks as (page, title) pairs, sorted by page, with one pair per page. TryGetBatches drains a
 * queue of all page indexes and grows each batch while IsValidBatch finds that its first and last
 * pages resolve to the same title through GetBookmarkTitle. The queue is consumed, so only the
 * first TryGetBatches call on an instance yields batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;

namespace PDFShared
{
    using PDFShared.Classes;

    public class DocumentSplitterByBookmarks
    {
        private SplittingSettings _settings;
        private PdfDocument _sourceDoc;
        private Queue<int> _allPageIndexesInOrder;
        private List<(int pageIndex, string title)> _bookmarks;
        public DocumentSplitterByBookmarks(PdfDocument sourceDoc, SplittingSettings settings)
        {
            _settings = settings;

            _sourceDoc = sourceDoc;
            _allPageIndexesInOrder = new Queue<int>(Enumerable.Range(0, _sourceDoc.Pages.Count));
            // A bookmark is kept only if it has no action or a CurrentDoc action, and its
            // destination page is 0 or more. OrderBy is stable, so bookmarks on the same page keep
            // their original order.
            _bookmarks = _sourceDoc.Bookmarks
                .Where(x => IsValidAction(x.Action) && IsValidDestination(x.Destination))
                .Select(x => (x.Destination.PageIndex, x.Title))
                .OrderBy(x => x.PageIndex)
                .ToList();
            // Walking backwards removes each entry whose page equals its predecessor's, which
            // keeps the first bookmark of each page, and RemoveAt never shifts an index still to
            // be visited.
            for (int i = _bookmarks.Count - 1; i > 0; i--)
            {
                if (_bookmarks[i].pageIndex == _bookmarks[i - 1].pageIndex)
                {
                    _bookmarks.RemoveAt(i);
                }
            }

        }

        private static bool IsValidAction(PdfAction action)
            =>
                action == null
                || action.ActionType == ActionTypes.CurrentDoc;
        private static bool IsValidDestination(PdfDestination dest)
            =>
                   dest != null
                && dest.PageIndex > -1;

        public bool TryGetBatches(out List<List<int>> batches, out string errorMessage)
        {
            errorMessage = string.Empty;
            batches = new List<List<int>>();
            {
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
                        // When this page changes the title, it stays queued and starts the next
                        // batch, and lastBatch holds the batch without it.
                        addNextPage = IsValidBatch(currentBatch);//all pages from [start, end] have the valid title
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
            }

            return string.IsNullOrEmpty(errorMessage);
        }
        /// <summary>
        /// Returns the title of the last bookmark at or before the page, or an empty string if
        /// there is none. With (0, "A") and (3, "B"), page 2 gives "A" and page 5 gives "B".
        /// </summary>
        public string GetBookmarkTitle(int pageIndex)
        {
            string title = string.Empty;
            for (int i = 0; i < _bookmarks.Count; i++)
            {
                if (_bookmarks[i].pageIndex <= pageIndex)
                {
                    title = _bookmarks[i].title;
                    continue;
                }
            }
            return title;
        }
        /// <summary>
        /// Checking only the two ends is enough because pages are added in order and the first
        /// title change stops the batch. Equal titles are not told apart, so (0, "Intro") and (3,
        /// "Intro") yield one batch.
        /// </summary>
        private bool IsValidBatch(List<int> pageIndexes)
        {
            if(GetBookmarkTitle(pageIndexes.First()) == GetBookmarkTitle(pageIndexes.Last()))
            {
                return true;
            }
            return false;
        }

    }
}
