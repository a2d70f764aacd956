using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Patagames.Pdf.Enums;
using Patagames.Pdf.Net;

namespace PDFShared.Classes;

/// <summary>
/// PDF Image provider
/// </summary>
public class PDFImagesProvider()
{
    /// <summary>
    /// Gets the pages as a list of temp images paths
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="filePaths">The paths being output</param>
    /// <param name="errorMsg"></param>
    /// <returns></returns>
    public static bool TryGetPagesAsTempImages(byte[] bytes, int targetDPI, out List<string> filePaths, out string errorMsg)
    {
        errorMsg = "";
        filePaths = [];
        try
        {           
            int dpiWeb = 72; //Web DPI
            // Any DPI below 150 is replaced by 225, not clamped to 150.
            if(targetDPI < 150)
            {
                targetDPI = 225;
            }
            // Page sizes are in 72-per-inch points. At 225 DPI the factor is 72/225 = 0.32, so a
            // 612-point-wide page renders about 1912 pixels wide.
            float resizeFactor = (float)dpiWeb / targetDPI;
            using(PdfDocument doc = PdfDocument.Load(bytes))
            {
                for(int i = 0; i < doc.Pages.Count; i++)
                {
                    PdfPage page = doc.Pages[i];
                    int w = (int)((float)page.Width / resizeFactor);
                    int h = (int)((float)page.Height / resizeFactor);
                        
                    using(PdfBitmap bmp = new(w, h, true, false))
                    {
                        // The bitmap is cleared to transparent first, so areas the page does not
                        // paint stay transparent in the PNG.
                        bmp.FillRect(0, 0, w, h, Patagames.Pdf.FS_COLOR.Transparent);
                        page.Render(bmp, 0, 0, w, h, PageRotate.Normal, RenderFlags.FPDF_PRINTING | RenderFlags.FPDF_ANNOT);
                        (bmp.Image as Bitmap).SetResolution(targetDPI, targetDPI);
                        // The PNG is written to a uniquely named file in the temp folder.
                        filePaths.Add(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png")); 
                        bmp.Image.Save(filePaths.Last(), ImageFormat.Png);
                    }
                }
            }
        }
        catch(Exception ex)
        {
            ErrorLog.Instance.Add(new ErrorLogItem(ex));
            errorMsg = (ex.InnerException ?? ex).Message;
        }
        // Returns true only when no exception occurred. Paths of pages already written stay in
        // filePaths even on failure.
        return string.IsNullOrEmpty(errorMsg);
    }
}
