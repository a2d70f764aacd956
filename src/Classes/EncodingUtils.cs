/*
 * Maps a fixed set of encoding choices to Encoding objects and to display text. GetEncoding builds
 * the object for each choice from a known code page, and GetEncodingDescription looks up the
 * runtime's display name for the same code pages. The caller's code page is used only for OTHER.
 */
using System.Linq;
using System.Text;

namespace PDFShared.Classes
{
    /// <summary>
    /// This class provides encoding utility functions.
    /// </summary>
    public class EncodingUtils
    {
        /// <summary>
        /// Returns the Encoding corresponding to the essential encoding type.
        /// </summary>
        /// <param name="encodingType">The type which to return the encoding
        /// object for.</param>
        /// <param name="codePage">Must be provided if encoding type is 'OTHER',
        /// otherwise unused.</param>
        public static Encoding GetEncoding(EncodingTypes encodingType, int codePage)
        {
            // Only OTHER reads codePage, so a call with (OTHER, n) returns
            // Encoding.GetEncoding(n). That throws if the runtime does not support code page n.
            switch (encodingType)
            {
                // Encoding.Default depends on the runtime and system, so ANSI can give different
                // code pages on different machines.
                case EncodingTypes.ANSI: return Encoding.Default;
                case EncodingTypes.ASCII: return Encoding.ASCII;
                // The bool is encoderShouldEmitUTF8Identifier. True makes GetPreamble return the
                // UTF-8 byte order mark and false leaves it empty, which is the only difference
                // between these two cases.
                case EncodingTypes.UTF8WithBOM: return new UTF8Encoding(true);
                case EncodingTypes.UTF8: return new UTF8Encoding(false);
                case EncodingTypes.UTF16LE: return Encoding.GetEncoding(1200); // utf-16
                case EncodingTypes.UTF16BE: return Encoding.GetEncoding(1201); // unicodeFFFE
                case EncodingTypes.UTF32LE: return Encoding.GetEncoding(12000); // utf-32
                case EncodingTypes.UTF32BE: return Encoding.GetEncoding(12001); // utf-32BE
                case EncodingTypes.UTF7: return Encoding.GetEncoding(65000); // utf-7
                case EncodingTypes.OTHER: return Encoding.GetEncoding(codePage);
                // Values outside the enum fall back to Encoding.Default, whereas
                // GetEncodingDescription returns an empty string for them.
                default: return Encoding.Default;
            }
        }

        public enum EncodingTypes
        {
            ANSI,
            UTF8,
            UTF8WithBOM,
            UTF16LE, // Little-endian
            UTF16BE, // Big-endian
            UTF32LE,
            UTF32BE,
            UTF7,
            ASCII,
            OTHER,
        }

        /// <summary>
        /// Searches Encoding.GetEncodings() for the matching code page. If no listed encoding has
        /// it, the method falls back to the member name, for example "UTF16BE".
        /// </summary>
        public static string GetEncodingDescription(EncodingTypes encodingType)
        {
            EncodingInfo[] encodings = Encoding.GetEncodings();
            switch (encodingType)
            {
                case EncodingTypes.ANSI: return encodings.FirstOrDefault(e => e.CodePage == Encoding.Default.CodePage)?.DisplayName ?? encodingType.ToString();
                case EncodingTypes.UTF8: return encodings.FirstOrDefault(e => e.CodePage == 65001)?.DisplayName ?? encodingType.ToString();
                // Reuses the UTF-8 display name and appends the byte-order-mark resource text
                // between two string table entries. There is no fallback here: if code page 65001
                // is not listed, the null name concatenates as empty and the result starts with
                // the first entry.
                case EncodingTypes.UTF8WithBOM: return encodings.FirstOrDefault(e => e.CodePage == 65001)?.DisplayName + StringTable.Get(599467943) + Resources.EncodingWithByteOrderMark() + StringTable.Get(599466764);
                case EncodingTypes.UTF16LE: return encodings.FirstOrDefault(e => e.CodePage == 1200)?.DisplayName ?? encodingType.ToString();
                case EncodingTypes.UTF16BE: return encodings.FirstOrDefault(e => e.CodePage == 1201)?.DisplayName ?? encodingType.ToString();
                case EncodingTypes.UTF32LE: return encodings.FirstOrDefault(e => e.CodePage == 12000)?.DisplayName ?? encodingType.ToString();
                case EncodingTypes.UTF32BE: return encodings.FirstOrDefault(e => e.CodePage == 12001)?.DisplayName ?? encodingType.ToString();
                case EncodingTypes.UTF7: return encodings.FirstOrDefault(e => e.CodePage == 65000)?.DisplayName ?? encodingType.ToString();
                case EncodingTypes.ASCII: return encodings.FirstOrDefault(e => e.CodePage == Encoding.ASCII.CodePage)?.DisplayName ?? encodingType.ToString();
                // OTHER gets a generic resource label, because no code page is passed in to
                // describe.
                case EncodingTypes.OTHER: return Resources.EncodingOther();
                default: return string.Empty;
            }
        }
    }
}
