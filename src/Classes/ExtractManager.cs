/*
 * Holds the export settings for extracted data: the file format (CSV is the only one), the
 * delimiter, the header row, the collective-file option, the checked rules and the text encoding.
 * GetEncoding turns the encoding choice and the code page into an Encoding through EncodingUtils.
 * The static helpers derive a display name and a file extension from the format's enum name.
 */
namespace PDFShared.Classes
{
    using System.Collections.Generic;
    using System.Text;

    public class ExtractManager
    {
        /// <summary>
        /// GetEncoding casts these values to EncodingUtils.EncodingTypes by their numeric value, so
        /// their order must match that enum.
        /// </summary>
        public enum EncodingTypes
        {
            ANSI,
            UTF8,
            UTF8WithBOM,
            UTF16LE,
            UTF16BE,
            UTF32LE,
            UTF32BE,
            UTF7,
            ASCII,
            OTHER
        }

        public enum FileFormats
        {
            CSV
        }

        private FileFormats _FileFormat = default;
        private bool _CSVColumnHeader = false;
        private bool _CSVCollectiveFile = false;
        private EncodingTypes _EncodingType = default;
        /// <summary>
        /// Passed together with EncodingType to EncodingUtils.GetEncoding.
        /// </summary>
        private int _Codepage = default;
        private List<int> _CheckedRuleIDs = new List<int>();
        private List<RuleInfo> _CheckedRuleInfos = new List<RuleInfo>();
        private string _CSVDelimiter = ",";

        public ExtractManager()
        {
            // Replaces the "," default with the list separator of AppData.OriginalCulture; in many
            // European cultures this is ";".
            CSVDelimiter = AppData.OriginalCulture.TextInfo.ListSeparator;
        }

        public FileFormats FileFormat { get => _FileFormat; set => _FileFormat = value; }
        public List<int> CheckedRuleIDs { get => _CheckedRuleIDs; set => _CheckedRuleIDs = value; }
        public List<RuleInfo> CheckedRuleInfos { get => _CheckedRuleInfos; set => _CheckedRuleInfos = value; }
        public string CSVDelimiter { get => _CSVDelimiter; set => _CSVDelimiter = value; }
        public bool CSVColumnHeader { get => _CSVColumnHeader; set => _CSVColumnHeader = value; }
        public bool CSVCollectiveFile { get => _CSVCollectiveFile; set => _CSVCollectiveFile = value; }
        public EncodingTypes EncodingType { get => _EncodingType; set => _EncodingType = value; }
        public int Codepage { get => _Codepage; set => _Codepage = value; }

        public Encoding GetEncoding()
        {
            return EncodingUtils.GetEncoding((EncodingUtils.EncodingTypes)EncodingType, Codepage);
        }

        public static string GetFileFormatDescription(FileFormats fileFormat)
        {
            return fileFormat.ToString();
        }

        public static string GetFileExtension(FileFormats fileFormat)
        {
            // Builds the extension from the enum name, so CSV gives ".csv".
            return "." + fileFormat.ToString().ToLower();
        }
    }
}
