/*
 * Converts an image file into PDF pages, one page per frame, either in a new document or in an
 * existing one at pdfPath. Each frame is drawn onto a white background, re-encoded as JPEG and
 * placed as an image object that fills its page. Page size in points comes from the pixel size and
 * the image's DPI. The PdfBitmap helpers map GDI+ pixel formats and palettes to PDF bitmap
 * formats; ConvertImage uses their result only for the frame's width and height.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using System.IO;
using System.Collections.Generic;

using Patagames.Pdf;

using PDFShared.Classes._Options;

using Patagames.Pdf.Net;
using Patagames.Pdf.Enums;

namespace PDFShared.Classes._Service
{
    public class PDFImageConverter
    {        
        /// <summary>
        /// Contains uses exact string equality, so membership depends on
        /// FileHelper.GetFileExtensionFormatted producing the same form as these constants.
        /// </summary>
        private static List<string> m_SupportedFileExtensions = new List<string>() { Options._ImageFileExtensionPng, Options._ImageFileExtensionJpg, Options._ImageFileExtensionJpeg, Options._ImageFileExtensionBmp, Options._ImageFileExtensionTif, Options._ImageFileExtensionTiff, Options._ImageFileExtensionGif, Options._ImageFileExtensionJxr, Options._ImageFileExtensionJ2k, Options._ImageFileExtensionWebp };

        /// <summary>
        /// Determines whether or not a specific file extension type is supported by our image to PDF converter
        /// </summary>
        /// <param name="fileExtension">the extension that we wish to test (with or without the dot extension part)</param>
        public static bool GetIsSupportedFileType(string fileExtension)
        {
            return PDFImageConverter.m_SupportedFileExtensions.Contains(FileHelper.GetFileExtensionFormatted(fileExtension));
        }

        /// <summary>
        /// appendPages takes effect only when a file already exists at pdfPath; otherwise a new
        /// document is created. The document is saved to pdfPath after all frames are added.
        /// </summary>
        public static void ConvertImage(string imagePath, string pdfPath, bool appendPages = false)
        {
            int pageIndex = 0;
            // Initializes the PDF library on each call, as this class has no static constructor
            // that does so.
            PdfCommon.Initialize(Decryption.Cryptography.DecryptFromByteArray(Decryption.Cryptography.GetBytesFromHexString(StaticConstants.PDFUtilityKeyData), StaticConstants.PDFUtilityKeyPassword));
            using(PdfDocument pdfDoc = (appendPages && File.Exists(pdfPath)) ? Patagames.Pdf.Net.PdfDocument.Load(pdfPath) : Patagames.Pdf.Net.PdfDocument.CreateNew())
            {            
                using(Bitmap image = System.Drawing.Image.FromFile(imagePath, true) as Bitmap)
                {                                    
                    int pageCount = 1; //Image may have multiple pages. Default page count is 1
                    // If GetFrameCount throws, the error is logged and a single page is used.
                    try { pageCount = image.GetFrameCount(FrameDimension.Page); }
                    catch(System.Exception ex) { ErrorLog.Instance.Add(new ErrorLogItem(ex)); }

                    for(int i = 0; i < pageCount; i++)
                    {
                        // Selects frame i, so both the bitmap conversion and the drawing below
                        // read that frame.
                        image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, i);
                        PdfBitmap pdfBmp = GetPdfBitmapFromBitmap(image);

                        PdfImageObject pdfImg = PdfImageObject.Create(pdfDoc);
                                                
                        // Drawing onto a new bitmap cleared to white flattens any transparency
                        // before JPEG encoding, which has no alpha channel.
                        using(Bitmap img = new Bitmap(image.Width, image.Height))
                        {
                            // Matching the source resolution makes DrawImageUnscaled, which sizes
                            // by DPI, copy pixels one to one.
                            img.SetResolution(image.HorizontalResolution, image.VerticalResolution);

                            using(Graphics g = Graphics.FromImage(img))
                            {
                                g.Clear(Color.White);
                                g.DrawImageUnscaled(image, 0, 0);

                                using(MemoryStream stream = new MemoryStream())
                                {
                                    img.Save(stream, ImageFormat.Jpeg);
                                    pdfImg.LoadJpegFile(stream.ToArray());

                                    // Example: 1700×2200 pixels at 200 DPI give 1700*72/200 = 612
                                    // by 2200*72/200 = 792 points.
                                    System.Drawing.SizeF pageSize = GetPageDimensionsFromImageInPoints(pdfBmp.Width, pdfBmp.Height, image.HorizontalResolution, image.VerticalResolution);
                                    // pageIndex starts at 0 on each call, so with an existing
                                    // document the new pages are inserted in frame order before
                                    // its current pages.
                                    pdfDoc.Pages.InsertPageAt(pageIndex, pageSize.Width, pageSize.Height);
                                    pdfDoc.Pages[pageIndex].PageObjects.Add(pdfImg);

                                    // Scales the image's unit square to the full page size with no
                                    // offset, so the image covers the page exactly.
                                    pdfImg.Matrix = new Patagames.Pdf.FS_MATRIX(pageSize.Width, 0, 0, pageSize.Height, 0, 0);
                                    // Regenerates the page content from its objects so that the
                                    // added image is part of the saved page.
                                    pdfDoc.Pages[pageIndex].GenerateContent(false);
                                    pageIndex++;
                                }
                            }
                        }
                    }
                }

                pdfDoc.Save(pdfPath, SaveFlags.NoIncremental);
            }
        }

        /// <summary>
        /// Builds a PdfBitmap over the frame's pixels. A Format32bppArgb image is first cloned to
        /// 24bpp RGB, and any format that GetPdfFormat rejects is also cloned to 24bpp RGB and
        /// mapped again.
        /// </summary>
        private static PdfBitmap GetPdfBitmapFromBitmap(Bitmap image)
        {
            // Compares the enum's name as text, so only Format32bppArgb matches; Format32bppPArgb
            // is not converted here and maps to FXDIB_Argb.
            if((image.PixelFormat.ToString()) == (@"Format32bppArgb"))
            {
                RectangleF rec = new RectangleF(0, 0, image.Width, image.Height);
                System.Drawing.Imaging.PixelFormat format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                image = image.Clone(rec, format);
            }

            BitmapFormats pdfFormat;
            int[] palette;
            try
            {
                GetPdfFormat(image, out pdfFormat, out palette);
            }
            catch(System.Exception)
            {
                // Pixel formats without a direct PDF bitmap mapping are cloned to 24bpp RGB.
                image = image.Clone(new RectangleF(0, 0, image.Width, image.Height), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                GetPdfFormat(image, out pdfFormat, out palette);
            }

            // Locked read-only in the image's own pixel format, so the stride and layout match
            // pdfFormat.
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, image.PixelFormat);
            PdfBitmap pdfBmp = new PdfBitmap(image.Width, image.Height, pdfFormat, data.Scan0, data.Stride);

            image.UnlockBits(data);

            if(palette != null)
            {
                pdfBmp.Palette = palette;
            }

            return pdfBmp;
        }

        /// <summary>
        /// Throws for any pixel format without a case here. Indexed formats also return their
        /// palette; all others return a null palette.
        /// </summary>
        public static void GetPdfFormat(Bitmap image, out BitmapFormats pdfFormat, out int[] palette)
        {
            palette = null;

            switch(image.PixelFormat)
            {
                case PixelFormat.Format1bppIndexed:
                    pdfFormat = BitmapFormats.FXDIB_1bppRgb;
                    palette = PDFImageConverter.GetPalette(image);
                    break;

                case PixelFormat.Format8bppIndexed:
                    pdfFormat = BitmapFormats.FXDIB_8bppRgb;
                    palette = PDFImageConverter.GetPalette(image);
                    break;

                case PixelFormat.Format24bppRgb:
                    pdfFormat = BitmapFormats.FXDIB_Rgb;
                    break;

                case PixelFormat.Format32bppRgb:
                    pdfFormat = BitmapFormats.FXDIB_Rgb32;
                    break;

                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb:
                    pdfFormat = BitmapFormats.FXDIB_Argb;
                    break;

                default:
                    throw new System.Exception("Image pixel format is not supported by the pdfbitmap constructor");
            }
        }

        /// <summary>
        /// Returns the palette of the specified bitmap. Due to bitness we convert the buffer
        /// values toa signed int before storing it in the palette
        /// </summary>
        /// <param name="image">bitmap to get palette from</param>
        public static int[] GetPalette(Bitmap image)
        {
            // One entry per palette index, each stored as the color's 32-bit ARGB value from
            // Color.ToArgb.
            var palette = new int[image.Palette.Entries.Length];

            for(var i = 0; i < palette.Length; i++)
            {
                palette[i] = ((Color)image.Palette.Entries.GetValue(i)).ToArgb();
            }

            return palette;
        }

        /// <summary>
        /// Returns a system.drawing.sizef object with the width and height required for the pdf
        /// </summary>
        static SizeF GetPageDimensionsFromImageInPoints(int imageWidth, int imageHeight, float xResolution, float yResolution)
        {
            //pixels->points
            return new SizeF() { Width = (imageWidth * 72 / xResolution), Height = (imageHeight * 72 / yResolution) };
        }
    }
}
