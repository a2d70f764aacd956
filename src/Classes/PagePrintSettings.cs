using System.Drawing.Printing;
using System.Linq;

namespace PDFShared.Classes
{
    /// <summary>
    /// The printer and page settings of a print task.
    /// </summary>
    public class PagePrintSettings
    {
        /// <summary>
        /// UseDefault takes the value of the App Options presets (Profile.UpgradeToV2).
        /// </summary>
        public enum AutoRotateOptions
        {
            UseDefault,
            Default,
            Off,
            /// <summary>
            /// The presets write the on-value as Default, the print operator reads it as
            /// DoAutoRotate: they are one value.
            /// </summary>
            DoAutoRotate = Default
        }

        public enum AutoCenterOptions
        {
            UseDefault,
            Default,
            Off,
            /// <summary>
            /// The same value as Default (see AutoRotateOptions.DoAutoRotate).
            /// </summary>
            DoAutoCenter = Default
        }

        public enum PrintSizeModeOptions
        {
            UseDefault,
            Fit,
            ActualSize,
            CustomScale
        }

        public enum PageRangeOptions
        {
            All,
            SomePages
        }

        /// <summary>
        /// The pages to print, numbered from 1.
        /// </summary>
        public class PrintPageRange
        {
            public PageRangeOptions Range { get; set; }

            public int FromPage { get; set; } = 1;

            public int ToPage { get; set; } = 1;

            /// <summary>
            /// Fits the range to a document of pageCount pages. False when none of its pages is in
            /// the document, e.g. pages 3 to 5 of a two-page document.
            /// </summary>
            public bool GetPageRange(int pageCount, out int pageFrom, out int pageTo)
            {
                pageFrom = System.Math.Max(1, System.Math.Min(FromPage, ToPage));
                pageTo = System.Math.Min(pageCount, System.Math.Max(FromPage, ToPage));

                return pageFrom <= pageTo;
            }
        }

        public string PrinterName { get; set; } = string.Empty;

        public short Copies { get; set; } = 1;

        public bool Landscape { get; set; }

        /// <summary>
        /// The name of a paper size of the printer; empty keeps the printer's paper.
        /// </summary>
        public string PaperSizeName { get; set; } = string.Empty;

        /// <summary>
        /// When set, the printer's own page settings are used and Landscape and PaperSizeName are
        /// not applied.
        /// </summary>
        public bool UsePrintersDefaultPrintSettings { get; set; }

        public AutoRotateOptions AutoRotateOption { get; set; }

        public AutoCenterOptions AutoCenterOption { get; set; }

        public PrintSizeModeOptions PrintSizeModeOption { get; set; }

        public int ScalingInPercent { get; set; } = 100;

        public PrintPageRange PageRange { get; set; } = new PrintPageRange();

        public PagePrintSettings()
        {
        }

        /// <summary>
        /// An empty printer name keeps the default printer.
        /// </summary>
        public void AssignToPrinterSettings(PrinterSettings printerSettings)
        {
            if (!string.IsNullOrWhiteSpace(PrinterName))
            {
                printerSettings.PrinterName = PrinterName;
            }

            printerSettings.Copies = Copies;
        }

        public void AssignToPageSettings(PageSettings pageSettings)
        {
            pageSettings.Landscape = Landscape;

            if (!string.IsNullOrWhiteSpace(PaperSizeName))
            {
                PaperSize paperSize = pageSettings.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(size => size.PaperName == PaperSizeName);

                if (paperSize != null)
                {
                    pageSettings.PaperSize = paperSize;
                }
            }
        }
    }
}
