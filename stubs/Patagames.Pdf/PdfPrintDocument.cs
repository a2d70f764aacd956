// Stand-in for the Pdfium.Net SDK (Patagames.Pdf.Net.Controls.WinForms): printing a document through System.Drawing.Printing, each page rendered by PDFium.
using System;
using System.Drawing;
using System.Drawing.Printing;
using Patagames.Pdf.Enums;

namespace Patagames.Pdf.Net.Controls.WinForms
{
    /// <summary>How a page is sized on the paper.</summary>
    public enum PrintSizeMode
    {
        Fit,
        ActualSize,
        CustomScale,
    }

    /// <summary>Prints the pages of a PdfDocument.</summary>
    public class PdfPrintDocument : PrintDocument
    {
        readonly PdfDocument document;
        int pageIndex, lastPageIndex;

        public PdfPrintDocument(PdfDocument document)
        {
            this.document = document;
        }

        /// <summary>Turns a page a quarter when its orientation differs from the paper's.</summary>
        public bool AutoRotate { get; set; } = true;

        public bool AutoCenter { get; set; }

        public PrintSizeMode PrintSizeMode { get; set; } = PrintSizeMode.Fit;

        /// <summary>Scale in percent for PrintSizeMode.CustomScale.</summary>
        public int Scale { get; set; } = 100;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            pageIndex = 0;
            lastPageIndex = document.Pages.Count - 1;
            if (PrinterSettings.PrintRange == PrintRange.SomePages)
            {
                pageIndex = Math.Max(0, PrinterSettings.FromPage - 1);
                lastPageIndex = Math.Min(lastPageIndex, PrinterSettings.ToPage - 1);
            }
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (pageIndex > lastPageIndex)
            {
                e.HasMorePages = false;
                return;
            }
            PdfPage page = document.Pages[pageIndex];
            // Page sizes are in points (1/72 inch), the printer's graphics in 1/100 inch.
            float width = page.Width * 100f / 72f, height = page.Height * 100f / 72f;
            RectangleF area = e.MarginBounds;
            bool rotate = AutoRotate && (width > height) != (area.Width > area.Height);
            if (rotate)
                (width, height) = (height, width);
            if (PrintSizeMode == PrintSizeMode.Fit)
            {
                float factor = Math.Min(area.Width / width, area.Height / height);
                width *= factor;
                height *= factor;
            }
            else if (PrintSizeMode == PrintSizeMode.CustomScale)
            {
                width *= Scale / 100f;
                height *= Scale / 100f;
            }
            float x = area.Left, y = area.Top;
            if (AutoCenter)
            {
                x += (area.Width - width) / 2;
                y += (area.Height - height) / 2;
            }
            // The page is rendered at the device's resolution, at most 300 dpi.
            int dpi = (int)Math.Min(300f, Math.Max(96f, e.Graphics.DpiX));
            int pixelWidth = Math.Max(1, (int)(width * dpi / 100)), pixelHeight = Math.Max(1, (int)(height * dpi / 100));
            using (PdfBitmap bitmap = new PdfBitmap(pixelWidth, pixelHeight, false))
            {
                bitmap.FillRect(0, 0, pixelWidth, pixelHeight, FS_COLOR.White);
                page.Render(bitmap, 0, 0, pixelWidth, pixelHeight, rotate ? PageRotate.Rotate90 : PageRotate.Normal, RenderFlags.FPDF_PRINTING | RenderFlags.FPDF_ANNOT);
                e.Graphics.DrawImage(bitmap.Image, x, y, width, height);
            }
            pageIndex++;
            e.HasMorePages = pageIndex <= lastPageIndex;
        }
    }
}
