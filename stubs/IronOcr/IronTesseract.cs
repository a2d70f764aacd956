// Stands in for IronOcr's IronTesseract, TesseractConfiguration and OcrResult (Iron Software); recognition by Debian's tesseract.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IronOcr
{
    public class TesseractConfiguration
    {
        public string WhiteListCharacters { get; set; }

        public string BlackListCharacters { get; set; }
    }

    public class OcrResult
    {
        private readonly byte[] _searchablePdf;

        internal OcrResult(string text, byte[] searchablePdf)
        {
            Text = text;
            _searchablePdf = searchablePdf;
        }

        public string Text { get; }

        /// <summary>
        /// Writes the page images with the recognised text laid invisibly over them.
        /// </summary>
        public void SaveAsSearchablePdf(string path)
        {
            File.WriteAllBytes(path, _searchablePdf);
        }
    }

    public class IronTesseract
    {
        private readonly List<string> _languageFiles = new List<string>();

        public IronTesseract()
        {
        }

        public TesseractConfiguration Configuration { get; } = new TesseractConfiguration();

        /// <summary>
        /// False limits tesseract to one thread.
        /// </summary>
        public bool MultiThreaded { get; set; } = true;

        /// <summary>
        /// The language is the file's name without ".traineddata"; it replaces every language set
        /// before. Without one, tesseract's own English data is used.
        /// </summary>
        public void UseCustomTesseractLanguageFile(string path)
        {
            _languageFiles.Clear();
            _languageFiles.Add(TesseractRunner.GetLocalPath(path));
        }

        public void AddSecondaryLanguage(string path)
        {
            _languageFiles.Add(TesseractRunner.GetLocalPath(path));
        }

        public OcrResult Read(OcrInput input)
        {
            var folder = Path.Combine(Path.GetTempPath(), "IronTesseract-" + Guid.NewGuid().ToString("N"));
            var dataFolder = Path.Combine(folder, "tessdata");
            Directory.CreateDirectory(dataFolder);
            try
            {
                var listPath = Path.Combine(folder, "pages.txt");
                File.WriteAllLines(listPath, input.Pages);
                var outputBase = Path.Combine(folder, "result");

                var arguments = new List<string> { listPath, outputBase };
                if (_languageFiles.Any())
                {
                    // The language files are gathered in one data folder, since tesseract reads all
                    // languages from one.
                    _languageFiles.ForEach(file => File.Copy(file, Path.Combine(dataFolder, Path.GetFileName(file)), true));
                    arguments.AddRange(new[] { "--tessdata-dir", dataFolder, "-l", string.Join("+", _languageFiles.Select(Path.GetFileNameWithoutExtension)) });
                }
                else
                {
                    arguments.AddRange(new[] { "-l", "eng" });
                }

                if (input.Resolution > 0)
                    arguments.AddRange(new[] { "--dpi", input.Resolution.ToString() });
                if (!string.IsNullOrEmpty(Configuration.WhiteListCharacters))
                    arguments.AddRange(new[] { "-c", "tessedit_char_whitelist=" + Configuration.WhiteListCharacters });
                if (!string.IsNullOrEmpty(Configuration.BlackListCharacters))
                    arguments.AddRange(new[] { "-c", "tessedit_char_blacklist=" + Configuration.BlackListCharacters });
                arguments.AddRange(new[] { "-c", "tessedit_create_pdf=1", "-c", "tessedit_create_txt=1" });

                var environment = MultiThreaded ? null : new Dictionary<string, string> { { "OMP_THREAD_LIMIT", "1" } };
                TesseractRunner.Run("tesseract", arguments, environment);

                return new OcrResult(File.ReadAllText(outputBase + ".txt"), File.ReadAllBytes(outputBase + ".pdf"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
