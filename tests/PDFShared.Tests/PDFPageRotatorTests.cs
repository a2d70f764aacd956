/*
 * Checks that PDFPageRotator reads text from a rectangle given in the coordinates of a page as it
 * is shown after /Rotate. MakeRotatedPdf writes a one-page PDF by hand. The test reads the same
 * rectangle twice: once without and once with the upright copy that GetHasCorrectedRotation
 * returns.
 */
using System.Collections.Generic;
using System.Text;
using Patagames.Pdf;
using Patagames.Pdf.Net;
using PDFShared.Classes;
using Xunit;

namespace PDFShared.Tests
{
    public class PDFPageRotatorTests
    {
        /// <summary>A one-page PDF, 200 x 100 points, turned a quarter by /Rotate 90, with two texts in Helvetica.</summary>
        static byte[] MakeRotatedPdf()
        {
            string content = "BT /F1 10 Tf 20 60 Td (Total 42) Tj ET BT /F1 10 Tf 120 20 Td (Other) Tj ET";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] /Rotate 90 /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                // Object i + 1 starts at this offset, which the xref table needs; ASCII keeps
                // characters and bytes equal.
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            // Each entry is exactly 20 bytes: a ten-digit offset, generation 00000, n and a
            // two-character line end.
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        [Fact]
        public void GetTextFromRect_ReadsTheRectangleAsTheRotatedPageIsSeen()
        {
            // The library must be initialized before any document loads.
            PdfCommon.Initialize(null);
            using (PdfDocument document = PdfDocument.Load(MakeRotatedPdf()))
            {
                PdfPage page = document.Pages[0];
                // Seen upright the page is 100 wide and 200 high; "Total 42" stands near its top.
                var rect = new FS_RECTF(50, 200, 100, 120);
                // With no rotated page given, nothing is expected in this rectangle.
                Assert.Equal(string.Empty, PDFPageRotator.GetTextFromRect(page, null, rect));

                Assert.True(PDFPageRotator.GetHasCorrectedRotation(page, out PdfDocument copy, out PdfPage rotatedPage));
                using (copy)
                {
                    // /Rotate 90 turns clockwise, so a point (x, y) of the 200 x 100 media shows
                    // at (y, 200 - x). "Total 42" at (20, 60) lands at (60, 180), inside 50..100
                    // by 120..200, while "Other" at (120, 20) lands at (20, 80), outside.
                    Assert.Equal("Total 42", PDFPageRotator.GetTextFromRect(page, rotatedPage, rect));
                }
            }
        }
    }
}
