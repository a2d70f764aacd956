// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Net, .Annotations): embedded files and file-attachment annotations, through PDFium.
using System;
using System.Collections;
using System.Collections.Generic;
using Patagames.Pdf.Net.BasicTypes;

namespace Patagames.Pdf.Net
{
    /// <summary>A file to embed into a document.</summary>
    public class PdfAttachment
    {
        public PdfAttachment(PdfDocument document, string name, byte[] content)
        {
            FileSpecification = new PdfFileSpecification(name, content);
        }

        public PdfFileSpecification FileSpecification { get; }
    }

    /// <summary>The embedded files of a document.</summary>
    public class PdfAttachmentCollection
    {
        readonly PdfDocument document;

        internal PdfAttachmentCollection(PdfDocument document)
        {
            this.document = document;
        }

        public void Add(PdfAttachment attachment)
        {
            PdfFileSpecification specification = attachment.FileSpecification;
            IntPtr handle = Pdfium.FPDFDoc_AddAttachment(document.Handle, specification.FileName);
            if (handle == IntPtr.Zero)
                throw new InvalidOperationException("PDFium could not add the attachment " + specification.FileName + ".");
            byte[] content = specification.EmbeddedFile.Stream.DecodedData;
            Pdfium.FPDFAttachment_SetFile(handle, document.Handle, content, (uint)content.Length);
            if (specification.EmbeddedFile.ModificationDate != null)
                Pdfium.FPDFAttachment_SetStringValue(handle, "ModDate", specification.EmbeddedFile.ModificationDate);
            if (specification.Description != null)
                document.SetAttachmentDescription(specification.FileName, specification.Description);
        }
    }

    /// <summary>A file specification with its embedded file.</summary>
    public class PdfFileSpecification
    {
        internal PdfFileSpecification(string fileName, byte[] content)
        {
            FileName = fileName;
            EmbeddedFile = new PdfFile(content);
        }

        public string FileName { get; }

        public string Description { get; set; }

        public PdfFile EmbeddedFile { get; }
    }

    /// <summary>An embedded file.</summary>
    public class PdfFile
    {
        internal PdfFile(byte[] content)
        {
            Stream = new PdfTypeStream(content);
        }

        public PdfTypeStream Stream { get; }

        public string ModificationDate { get; set; }
    }
}

namespace Patagames.Pdf.Net.Annotations
{
    /// <summary>An annotation of a page.</summary>
    public class PdfAnnotation : IDisposable
    {
        public void Dispose()
        {
        }
    }

    /// <summary>A file-attachment annotation with the file it carries.</summary>
    public class PdfFileAttachmentAnnotation : PdfAnnotation
    {
        internal PdfFileAttachmentAnnotation(PdfFileSpecification fileSpecification)
        {
            FileSpecification = fileSpecification;
        }

        public PdfFileSpecification FileSpecification { get; }
    }

    /// <summary>The annotations of a page, read when the collection is made.</summary>
    public class PdfAnnotationCollection : IEnumerable<PdfAnnotation>, IDisposable
    {
        readonly List<PdfAnnotation> annotations = new List<PdfAnnotation>();

        internal PdfAnnotationCollection(PdfPage page)
        {
            int count = Pdfium.FPDFPage_GetAnnotCount(page.Handle);
            for (int i = 0; i < count; i++)
            {
                IntPtr annotation = Pdfium.FPDFPage_GetAnnot(page.Handle, i);
                IntPtr attachment = Pdfium.FPDFAnnot_GetSubtype(annotation) == Pdfium.FPDF_ANNOT_FILEATTACHMENT ? Pdfium.FPDFAnnot_GetFileAttachment(annotation) : IntPtr.Zero;
                // Only file-attachment annotations get a class of their own here; every other
                // subtype becomes a bare PdfAnnotation. The Pdfium.Net SDK gives link, text and
                // other annotations classes of their own.
                annotations.Add(attachment == IntPtr.Zero ? new PdfAnnotation() : new PdfFileAttachmentAnnotation(ReadAttachment(attachment)));
                Pdfium.FPDFPage_CloseAnnot(annotation);
            }
        }

        static PdfFileSpecification ReadAttachment(IntPtr attachment)
        {
            string name = Pdfium.ReadUtf16((buffer, length) => Pdfium.FPDFAttachment_GetName(attachment, buffer, length));
            Pdfium.FPDFAttachment_GetFile(attachment, null, 0, out uint length);
            byte[] content = new byte[length];
            if (length > 0)
                Pdfium.FPDFAttachment_GetFile(attachment, content, length, out length);
            return new PdfFileSpecification(name, content);
        }

        public IEnumerator<PdfAnnotation> GetEnumerator() => annotations.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }
    }
}
