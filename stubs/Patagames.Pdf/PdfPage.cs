// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Net): pages, their text, objects and rendering, through PDFium.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net.Annotations;

namespace Patagames.Pdf.Net
{
    /// <summary>The pages of a document. A page object stays valid while pages are inserted or deleted around it.</summary>
    public class PdfPageCollection : IEnumerable<PdfPage>
    {
        readonly PdfDocument document;
        readonly List<PdfPage> pages = new List<PdfPage>();

        internal PdfPageCollection(PdfDocument document)
        {
            this.document = document;
            for (int i = Pdfium.FPDF_GetPageCount(document.Handle); i > 0; i--)
                pages.Add(null);
        }

        public int Count => pages.Count;

        public PdfPage this[int index] => pages[index] ??= new PdfPage(document, this);

        internal int IndexOf(PdfPage page) => pages.IndexOf(page);

        /// <summary>Copies pages of another document, named by a 1-based range such as "1,3-5", to the given index.</summary>
        public bool ImportPages(PdfDocument sourceDoc, string pageRange, int insertIndex)
        {
            int before = Pdfium.FPDF_GetPageCount(document.Handle);
            bool imported = Pdfium.FPDF_ImportPages(document.Handle, sourceDoc.Handle, pageRange, insertIndex) != 0;
            for (int i = Pdfium.FPDF_GetPageCount(document.Handle) - before; i > 0; i--)
                pages.Insert(insertIndex, null);
            return imported;
        }

        public PdfPage InsertPageAt(int index, float width, float height)
        {
            IntPtr handle = Pdfium.FPDFPage_New(document.Handle, index, width, height);
            PdfPage page = new PdfPage(document, this, handle);
            pages.Insert(index, page);
            return page;
        }

        public void DeleteAt(int index)
        {
            pages[index]?.Close();
            Pdfium.FPDFPage_Delete(document.Handle, index);
            pages.RemoveAt(index);
        }

        internal void CloseAll()
        {
            foreach (PdfPage page in pages)
                page?.Close();
        }

        public IEnumerator<PdfPage> GetEnumerator()
        {
            for (int i = 0; i < pages.Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A page. PDFium's handle is opened when first needed and again after Dispose.</summary>
    public class PdfPage : IDisposable
    {
        readonly PdfPageCollection collection;
        IntPtr handle;
        PdfText text;

        internal PdfPage(PdfDocument document, PdfPageCollection collection, IntPtr handle = default)
        {
            Document = document;
            this.collection = collection;
            this.handle = handle;
        }

        internal IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero)
                    handle = Pdfium.FPDF_LoadPage(Document.Handle, PageIndex);
                return handle;
            }
        }

        public PdfDocument Document { get; }

        public int PageIndex => collection.IndexOf(this);

        public float Width => Pdfium.FPDF_GetPageWidthF(Handle);

        public float Height => Pdfium.FPDF_GetPageHeightF(Handle);

        public PageRotate Rotation => (PageRotate)Pdfium.FPDFPage_GetRotation(Handle);

        public PdfText Text => text ??= new PdfText(Pdfium.FPDFText_LoadPage(Handle));

        public PdfPageObjectsCollection PageObjects => new PdfPageObjectsCollection(this);

        public PdfAnnotationCollection Annots => new PdfAnnotationCollection(this);

        public bool TransformWithClip(FS_MATRIX matrix, FS_RECTF clipRect)
        {
            Pdfium.Matrix native = matrix.ToNative();
            bool transformed = Pdfium.FPDFPage_TransFormWithClip(Handle, ref native, ref clipRect) != 0;
            // The page content changed, so its text is read again.
            CloseText();
            return transformed;
        }

        public void FlattenPage(FlattenFlags flags)
        {
            Pdfium.FPDFPage_Flatten(Handle, (int)flags);
            // PDFium flattens into the document; the open page is loaded again to see it.
            Close();
        }

        public void GenerateContent(bool flag = false)
        {
            Pdfium.FPDFPage_GenerateContent(Handle);
            CloseText();
        }

        public void Render(PdfBitmap bitmap, int x, int y, int width, int height, PageRotate rotate, RenderFlags flags)
        {
            Pdfium.FPDF_RenderPageBitmap(bitmap.Handle, Handle, x, y, width, height, (int)rotate, (int)flags);
        }

        void CloseText()
        {
            text?.Close();
            text = null;
        }

        internal void Close()
        {
            CloseText();
            if (handle != IntPtr.Zero)
                Pdfium.FPDF_ClosePage(handle);
            handle = IntPtr.Zero;
        }

        public void Dispose() => Close();
    }

    /// <summary>The text of a page, as PDFium extracts it.</summary>
    public class PdfText
    {
        IntPtr handle;

        internal PdfText(IntPtr handle)
        {
            this.handle = handle;
        }

        public int CountChars => Pdfium.FPDFText_CountChars(handle);

        public string GetText(int index, int count)
        {
            if (count <= 0)
                return string.Empty;
            byte[] buffer = new byte[(count + 1) * 2];
            int written = Pdfium.FPDFText_GetText(handle, index, count, buffer);
            return written > 1 ? Encoding.Unicode.GetString(buffer, 0, (written - 1) * 2) : string.Empty;
        }

        public string GetBoundedText(FS_RECTF rect)
        {
            int length = Pdfium.FPDFText_GetBoundedText(handle, rect.left, rect.top, rect.right, rect.bottom, null, 0);
            if (length <= 0)
                return string.Empty;
            byte[] buffer = new byte[length * 2];
            int written = Pdfium.FPDFText_GetBoundedText(handle, rect.left, rect.top, rect.right, rect.bottom, buffer, length);
            return Encoding.Unicode.GetString(buffer, 0, Math.Max(0, written) * 2).TrimEnd('\0');
        }

        internal void Close()
        {
            if (handle != IntPtr.Zero)
                Pdfium.FPDFText_ClosePage(handle);
            handle = IntPtr.Zero;
        }
    }

    /// <summary>The objects on a page.</summary>
    public class PdfPageObjectsCollection : IEnumerable<PdfPageObject>
    {
        readonly PdfPage page;

        internal PdfPageObjectsCollection(PdfPage page)
        {
            this.page = page;
        }

        public void Add(PdfPageObject pageObject)
        {
            Pdfium.FPDFPage_InsertObject(page.Handle, pageObject.Handle);
        }

        public IEnumerator<PdfPageObject> GetEnumerator()
        {
            int count = Pdfium.FPDFPage_CountObjects(page.Handle);
            for (int i = 0; i < count; i++)
            {
                IntPtr handle = Pdfium.FPDFPage_GetObject(page.Handle, i);
                yield return Pdfium.FPDFPageObj_GetType(handle) == Pdfium.FPDF_PAGEOBJ_IMAGE ? new PdfImageObject(handle) : new PdfPageObject(handle);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>An object on a page.</summary>
    public class PdfPageObject
    {
        internal PdfPageObject(IntPtr handle)
        {
            Handle = handle;
        }

        internal IntPtr Handle { get; }

        public FS_RECTF BoundingBox
        {
            get
            {
                Pdfium.FPDFPageObj_GetBounds(Handle, out float left, out float bottom, out float right, out float top);
                return new FS_RECTF(left, top, right, bottom);
            }
        }

        public FS_MATRIX Matrix
        {
            get
            {
                Pdfium.FPDFPageObj_GetMatrix(Handle, out Pdfium.Matrix matrix);
                return FS_MATRIX.FromNative(matrix);
            }
            set
            {
                Pdfium.Matrix matrix = value.ToNative();
                Pdfium.FPDFPageObj_SetMatrix(Handle, ref matrix);
            }
        }
    }

    /// <summary>An image on a page.</summary>
    public class PdfImageObject : PdfPageObject
    {
        internal PdfImageObject(IntPtr handle) : base(handle)
        {
        }

        public static PdfImageObject Create(PdfDocument document) => new PdfImageObject(Pdfium.FPDFPageObj_NewImageObj(document.Handle));

        public void LoadJpegFile(byte[] jpeg)
        {
            Pdfium.GetBlock getBlock = (param, position, buffer, size) =>
            {
                Marshal.Copy(jpeg, (int)(ulong)position, buffer, (int)(ulong)size);
                return 1;
            };
            Pdfium.FileAccess fileAccess = new Pdfium.FileAccess { fileLength = (UIntPtr)jpeg.Length, getBlock = getBlock };
            Pdfium.FPDFImageObj_LoadJpegFileInline(IntPtr.Zero, 0, Handle, ref fileAccess);
            GC.KeepAlive(getBlock);
        }

        /// <summary>The image's own pixels, or null when PDFium cannot decode them.</summary>
        public PdfBitmap Bitmap
        {
            get
            {
                IntPtr bitmap = Pdfium.FPDFImageObj_GetBitmap(Handle);
                return bitmap == IntPtr.Zero ? null : new PdfBitmap(bitmap);
            }
        }
    }

    /// <summary>A bitmap PDFium renders into.</summary>
    public class PdfBitmap : IDisposable
    {
        readonly int width, height;
        Bitmap image;

        internal IntPtr Handle { get; private set; }

        internal PdfBitmap(IntPtr handle)
        {
            Handle = handle;
            width = Pdfium.FPDFBitmap_GetWidth(handle);
            height = Pdfium.FPDFBitmap_GetHeight(handle);
        }

        public PdfBitmap(int width, int height, bool useAlphaChannel, bool isBgra = false)
            : this(Pdfium.FPDFBitmap_Create(width, height, useAlphaChannel ? 1 : 0))
        {
        }

        /// <summary>Describes pixels held elsewhere: only the size is kept.</summary>
        public PdfBitmap(int width, int height, BitmapFormats format, IntPtr scan0, int stride)
        {
            // Here scan0, stride and format are dropped, so Handle stays zero and Image returns
            // null. The SDK's constructor instead wraps the caller's buffer in a PDFium bitmap
            // that rendering draws into.
            this.width = width;
            this.height = height;
        }

        public int Width => width;

        public int Height => height;

        public int[] Palette { get; set; }

        public void FillRect(int left, int top, int width, int height, FS_COLOR color)
        {
            Pdfium.FPDFBitmap_FillRect(Handle, left, top, width, height, color.ToArgb());
        }

        /// <summary>The pixels as a 32-bit GDI+ bitmap, brought up to date on each call.</summary>
        public Image Image
        {
            get
            {
                if (Handle == IntPtr.Zero)
                    return null;
                image ??= new Bitmap(width, height, PixelFormat.Format32bppArgb);
                CopyPixels(image);
                return image;
            }
        }

        void CopyPixels(Bitmap target)
        {
            int format = Pdfium.FPDFBitmap_GetFormat(Handle);
            int stride = Pdfium.FPDFBitmap_GetStride(Handle);
            byte[] source = new byte[stride * height];
            Marshal.Copy(Pdfium.FPDFBitmap_GetBuffer(Handle), source, 0, source.Length);
            // PDFium formats: 1 gray, 2 BGR, 3 BGRx, 4 BGRA; GDI+ keeps 32-bit pixels as BGRA in memory.
            int bytesPerPixel = format == 1 ? 1 : format == 2 ? 3 : 4;
            byte[] pixels = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int from = y * stride + x * bytesPerPixel, to = (y * width + x) * 4;
                    pixels[to] = source[from];
                    pixels[to + 1] = bytesPerPixel == 1 ? source[from] : source[from + 1];
                    pixels[to + 2] = bytesPerPixel == 1 ? source[from] : source[from + 2];
                    pixels[to + 3] = format == 4 ? source[from + 3] : (byte)255;
                }
            }
            BitmapData data = target.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(pixels, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
            target.UnlockBits(data);
        }

        public void Dispose()
        {
            if (Handle != IntPtr.Zero)
                Pdfium.FPDFBitmap_Destroy(Handle);
            Handle = IntPtr.Zero;
            image?.Dispose();
            image = null;
        }
    }
}
