using System;
using System.Collections.Generic;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Annotations;

namespace PDFShared.Classes
{
    /// <summary>
    /// Reads the annotations of a page that carry text, so it can be added to the page's text.
    /// </summary>
    public static class PDFAnnotationProvider
    {
        /// <summary>
        /// The file attachment annotations of the page, each with its file name. False with the
        /// message when the annotations cannot be read.
        /// </summary>
        public static bool TryGetPageAnnotations(PdfPage page, out List<PDFAnnotationInfo> annotations, out string errorMsg)
        {
            annotations = new List<PDFAnnotationInfo>();
            errorMsg = string.Empty;

            try
            {
                if (page.Annots != null)
                {
                    foreach (PdfAnnotation annotation in page.Annots)
                    {
                        if (annotation is PdfFileAttachmentAnnotation fileAttachmentAnnotation)
                        {
                            annotations.Add(new PDFAnnotationInfo(PDFAnnotationInfo.Subtypes.FileAttachment, fileAttachmentAnnotation.FileSpecification.FileName));
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                errorMsg = (ex.InnerException ?? ex).Message;
            }

            return false;
        }
    }

    /// <summary>
    /// The text of one annotation.
    /// </summary>
    public class PDFAnnotationInfo
    {
        public enum Subtypes
        {
            FileAttachment
        }

        public Subtypes Subtype { get; }

        public string Text { get; }

        public PDFAnnotationInfo(Subtypes subtype, string text)
        {
            Subtype = subtype;
            Text = text;
        }

        /// <summary>
        /// The text on a line of its own, with the subtype in front when withSubtype is set.
        /// </summary>
        public string GetAsString(bool withSubtype)
        {
            return (withSubtype ? Subtype + ": " : string.Empty) + Text + Environment.NewLine;
        }
    }
}
