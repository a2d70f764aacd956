using System;
using Patagames.Pdf;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;

namespace PDFShared.Classes
{
    /// <summary>
    /// Class to help deal with when a PdfPage has a rotation to it
    /// </summary>
    public class PDFPageRotator
    {
        /// <summary>
        /// PDFPageRotator's constructor
        /// </summary>
        public PDFPageRotator()
        {
        }

        /// <summary>
        /// Gets whether or not when calling GetTextFromRect it will return a result different to
        /// pdfPage.Text.GetBoundedText( rectF );.
        /// It can do this by making a copy of the existing page, that potentially hasn't been
        /// viewed yet, and rotating it and testing GetBoundedText with the rotated page.
        /// </summary>
        /// <param name="originalPdfPage">The PdfPage we want to use GetTextFromRect with</param>
        /// <param name="pdfDocumentForRotation">The new PdfDocument that should be disposed if we're ended up needing it</param>
        /// <param name="rotatedPdfPage">The PdfPage within the new document that is rotated, that we want to send to GetTextFromRect</param>
        /// <returns>Bool saying whether or not there was a rotation to the page</returns>
        public static bool GetHasCorrectedRotation(PdfPage originalPdfPage, out PdfDocument pdfDocumentForRotation, out PdfPage rotatedPdfPage)
        {
            // Both outputs start as null so a caller sees null for each when the page has no
            // rotation and false is returned.
            pdfDocumentForRotation = null;
            rotatedPdfPage = null;

            // We've done more testing and worked this out ourselves, it matches those results and should be more correct.
            // We do this as we want to be able to use dispose of it in these cases.
            // It may be the page we're doing this to is already used so we create a version of the page that we can do whatever we want with, without causing future pages to not match.
            float rotRad = (float)Math.PI / 180;
            // The angle turns the copy back the other way, so Rotate90 gets 270 degrees and
            // Rotate270 gets 90. rotRad starts as radians per degree, e.g. 90 × π/180 ≈ 1.5708.
            switch ( originalPdfPage.Rotation )
            {
            case PageRotate.Rotate90:
                {
                    rotRad *= 270;
                    break;
                }

            case PageRotate.Rotate180:
                {
                    rotRad *= 180;
                    break;
                }

            case PageRotate.Rotate270:
                {
                    rotRad *= 90;
                    break;
                }

            // Rotate0, or any other value, leaves the page as it is and creates no document.
            default:
                {
                    return false;
                }
            }

            // This one is strange but they use the original page dimensions.
            float x, y;
            // For Rotate90 the pivot uses the height on both axes, e.g. Height 612 gives (306,
            // 306). Rotate270 uses the width in the same way, and only Rotate180 uses the true
            // centre.
            x = y = originalPdfPage.Height / 2f;
            if ( originalPdfPage.Rotation == PageRotate.Rotate180 )
            {
                x = originalPdfPage.Width / 2f;
                y = originalPdfPage.Height / 2f;
            }
            else if ( originalPdfPage.Rotation == PageRotate.Rotate270 )
            {
                // So... this one is swapped?!
                x = y = originalPdfPage.Width / 2f;
            }

            pdfDocumentForRotation = PdfDocument.CreateNew( null );
            // ImportPages takes a 1-based page range string while PageIndex is 0-based, hence the
            // + 1. The page is inserted at index 0, so it is read back as Pages[0].
            pdfDocumentForRotation.Pages.ImportPages( originalPdfPage.Document, string.Format( "{0}", 1 + originalPdfPage.PageIndex ), 0 );
            rotatedPdfPage = pdfDocumentForRotation.Pages[0];

            // The clip spans the whole copied page in left, top, right, bottom order.
            FS_RECTF clip = new FS_RECTF( 0.0f, rotatedPdfPage.Height, rotatedPdfPage.Width, 0.0f );

            //Create a transformation matrix that rotates around the page centre.
            var matrix = new FS_MATRIX();

            matrix.SetIdentity();

            matrix.Rotate( rotRad, x, y );

            // Only the copy is transformed, so the original page stays unchanged for later pages.
            // ret is the result of the transform.
            bool ret = rotatedPdfPage.TransformWithClip( matrix, clip );

            try
            {
                rotatedPdfPage?.Dispose();
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Helper though GetTextFromRect that uses the new rotator to make sure we have the correct values.
        /// </summary>
        /// <param name="originalPdfPage">The original PdfPage our rect came from</param>
        /// <param name="rotatedPdfPage">The rotated PdfPage our rect came from if there was one</param>
        /// <param name="adjustedRectF">The rect we want to check the text is within</param>
        /// <returns>The text within the Rect</returns>
        public static string GetTextFromRect(PdfPage originalPdfPage, PdfPage rotatedPdfPage, FS_RECTF adjustedRectF)
        {
            string ret = ((rotatedPdfPage == null) ? originalPdfPage : rotatedPdfPage).Text.GetBoundedText( adjustedRectF ) ?? string.Empty;
            // Only upside-down pages have their word order put back. Rotate90 and Rotate270 text
            // is returned as read.
            if ( originalPdfPage.Rotation == PageRotate.Rotate180 )
            {
                // In this case we need to reverse everything.
                string[] lines = ret.Split( new string[] { Environment.NewLine }, StringSplitOptions.None );
                for ( int i = 0; i < lines.Length; i++ )
                {
                    // Splitting on single spaces keeps empty entries, so runs of spaces survive
                    // the reversal. For example, "c b a" becomes "a b c".
                    string[] words = lines[i].Split( new char[] { ' ' } );

                    Array.Reverse( words );

                    lines[i] = string.Join( " ", words );
                }

                ret = string.Join( Environment.NewLine, lines );
            }

            return ret ?? string.Empty;
        }
    }
}
