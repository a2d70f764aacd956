// Stands in for IronOcr's OcrInput (Iron Software): page images in a temp folder, PDF pages rendered by poppler's pdftoppm.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace IronOcr
{
    public class OcrInput : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "OcrInput-" + Guid.NewGuid().ToString("N"));

        public OcrInput()
        {
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Page images in reading order, each a file of its own in the input's temp folder.
        /// </summary>
        internal List<string> Pages { get; } = new List<string>();

        public int TargetDPI { get; set; }

        /// <summary>
        /// The resolution the pages were loaded at; 0 while only images were loaded, whose own
        /// resolution stands.
        /// </summary>
        internal int Resolution { get; private set; }

        public void LoadImage(string path)
        {
            var pagePath = Path.Combine(_folder, $"page-{Pages.Count + 1:D4}{Path.GetExtension(path)}");
            File.Copy(TesseractRunner.GetLocalPath(path), pagePath);
            Pages.Add(pagePath);
        }

        public void LoadPdf(byte[] pdf, int dpi)
        {
            var pdfPath = Path.Combine(_folder, $"input-{Guid.NewGuid():N}.pdf");
            File.WriteAllBytes(pdfPath, pdf);
            LoadPdf(pdfPath, dpi);
        }

        /// <summary>
        /// Renders every page at the given resolution; a file that is not a PDF is taken as an image.
        /// </summary>
        public void LoadPdf(string path, int dpi)
        {
            path = TesseractRunner.GetLocalPath(path);
            Resolution = dpi;
            var header = new byte[5];
            using (var stream = File.OpenRead(path))
                stream.Read(header, 0, header.Length);

            if (System.Text.Encoding.ASCII.GetString(header) != "%PDF-")
            {
                LoadImage(path);
                return;
            }

            var prefix = Path.Combine(_folder, "render-" + Guid.NewGuid().ToString("N"));
            TesseractRunner.Run("pdftoppm", new[] { "-r", dpi.ToString(), "-png", path, prefix }, null);
            Pages.AddRange(Directory.GetFiles(_folder, Path.GetFileName(prefix) + "-*.png").OrderBy(file => file.Length).ThenBy(file => file, StringComparer.Ordinal));
        }

        /// <summary>
        /// Spreads the tones of every page around the middle grey by the given factor.
        /// </summary>
        public OcrInput Contrast(float amount)
        {
            ChangePixels((pixels, i, stride) => (int)Math.Round(128 + (pixels[i] - 128) * amount));
            return this;
        }

        /// <summary>
        /// Sharpens every page with a 3x3 kernel: 5 times the pixel less its four neighbours.
        /// </summary>
        public OcrInput Sharpen()
        {
            ChangePixels((pixels, i, stride) => 5 * pixels[i] - pixels[i - 4] - pixels[i + 4] - pixels[i - stride] - pixels[i + stride]);
            return this;
        }

        /// <summary>
        /// Straightens every page: the skew is the angle, in half degrees up to maxRotationAngle
        /// either way, at which the dark pixels fall into the sharpest rows; the page is turned back
        /// by it onto white.
        /// </summary>
        public OcrInput Deskew(int maxRotationAngle = 15)
        {
            foreach (var page in Pages)
            {
                Bitmap result;
                using (var source = new Bitmap(page))
                {
                    var angle = GetSkewAngle(source, maxRotationAngle);
                    if (angle == 0)
                        continue;

                    result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
                    using (var graphics = Graphics.FromImage(result))
                    {
                        graphics.Clear(Color.White);
                        graphics.TranslateTransform(source.Width / 2f, source.Height / 2f);
                        graphics.RotateTransform(-angle);
                        graphics.TranslateTransform(-source.Width / 2f, -source.Height / 2f);
                        graphics.DrawImage(source, 0, 0, source.Width, source.Height);
                    }
                }
                using (result)
                    result.Save(page, ImageFormat.Png);
            }
            return this;
        }

        private static float GetSkewAngle(Bitmap source, int maxRotationAngle)
        {
            // The angle is measured on a copy at most 800 pixels wide.
            var scale = Math.Min(1f, 800f / source.Width);
            var width = Math.Max(1, (int)(source.Width * scale));
            var height = Math.Max(1, (int)(source.Height * scale));
            var dark = new List<Point>();
            using (var small = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (var graphics = Graphics.FromImage(small))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawImage(source, 0, 0, width, height);
                }
                var data = small.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var pixels = new byte[data.Stride * height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                small.UnlockBits(data);
                for (var y = 0; y < height; y++)
                    for (var x = 0; x < width; x++)
                    {
                        var i = y * data.Stride + x * 4;
                        if (pixels[i] + pixels[i + 1] + pixels[i + 2] < 3 * 128)
                            dark.Add(new Point(x, y));
                    }
            }

            var bestAngle = 0f;
            var bestScore = -1d;
            for (var step = -2 * maxRotationAngle; step <= 2 * maxRotationAngle; step++)
            {
                var radians = step / 2d * Math.PI / 180;
                var rows = new int[height + 2 * width + 1];
                foreach (var point in dark)
                    rows[(int)(point.Y * Math.Cos(radians) - point.X * Math.Sin(radians)) + width]++;

                var score = rows.Sum(count => (double)count * count);
                if (score > bestScore)
                {
                    bestScore = score;
                    bestAngle = step / 2f;
                }
            }
            return bestAngle;
        }

        /// <summary>
        /// Gives every colour byte of every page (as 32-bit ARGB) the value computed from the
        /// page's old bytes; the outermost pixels keep theirs.
        /// </summary>
        private void ChangePixels(Func<byte[], int, int, int> newValue)
        {
            foreach (var page in Pages)
            {
                Bitmap target;
                using (var source = new Bitmap(page))
                {
                    target = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
                    using (var graphics = Graphics.FromImage(target))
                        graphics.DrawImage(source, 0, 0, source.Width, source.Height);
                }

                using (target)
                {
                    var data = target.LockBits(new Rectangle(0, 0, target.Width, target.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                    var pixels = new byte[data.Stride * data.Height];
                    Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                    var changed = (byte[])pixels.Clone();
                    for (var y = 1; y < data.Height - 1; y++)
                        for (var x = 1; x < data.Width - 1; x++)
                            for (var channel = 0; channel < 3; channel++)
                            {
                                var i = y * data.Stride + x * 4 + channel;
                                changed[i] = (byte)Math.Min(255, Math.Max(0, newValue(pixels, i, data.Stride)));
                            }
                    Marshal.Copy(changed, 0, data.Scan0, changed.Length);
                    target.UnlockBits(data);
                    target.Save(page, ImageFormat.Png);
                }
            }
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
