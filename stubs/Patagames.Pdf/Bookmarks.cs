// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Net): the top-level bookmarks of a document with their actions and destinations, through PDFium.
using System;
using System.Collections;
using System.Collections.Generic;
using Patagames.Pdf.Enums;

namespace Patagames.Pdf.Net
{
    /// <summary>The top-level bookmarks of a document.</summary>
    public class PdfBookmarkCollections : IEnumerable<PdfBookmark>
    {
        readonly PdfDocument document;

        internal PdfBookmarkCollections(PdfDocument document)
        {
            this.document = document;
        }

        public IEnumerator<PdfBookmark> GetEnumerator()
        {
            for (IntPtr bookmark = Pdfium.FPDFBookmark_GetFirstChild(document.Handle, IntPtr.Zero); bookmark != IntPtr.Zero; bookmark = Pdfium.FPDFBookmark_GetNextSibling(document.Handle, bookmark))
                yield return new PdfBookmark(document, bookmark);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PdfBookmark
    {
        internal PdfBookmark(PdfDocument document, IntPtr handle)
        {
            Title = Pdfium.ReadUtf16((buffer, length) => Pdfium.FPDFBookmark_GetTitle(handle, buffer, length));
            IntPtr action = Pdfium.FPDFBookmark_GetAction(handle);
            if (action != IntPtr.Zero)
                Action = new PdfAction((ActionTypes)Pdfium.FPDFAction_GetType(action));
            IntPtr destination = Pdfium.FPDFBookmark_GetDest(document.Handle, handle);
            if (destination == IntPtr.Zero && action != IntPtr.Zero)
                destination = Pdfium.FPDFAction_GetDest(document.Handle, action);
            if (destination != IntPtr.Zero)
                Destination = new PdfDestination(Pdfium.FPDFDest_GetDestPageIndex(document.Handle, destination));
        }

        public string Title { get; }

        public PdfAction Action { get; }

        public PdfDestination Destination { get; }
    }

    public class PdfAction
    {
        internal PdfAction(ActionTypes actionType)
        {
            ActionType = actionType;
        }

        public ActionTypes ActionType { get; }
    }

    public class PdfDestination
    {
        internal PdfDestination(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        /// <summary>0-based page index, -1 when the destination names no page of the document.</summary>
        public int PageIndex { get; }
    }
}

namespace Patagames.Pdf.Net.Actions
{
    // Some files import this namespace of the SDK but use none of its types; this keeps the namespace in being.
    internal static class NamespaceHolder
    {
    }
}
