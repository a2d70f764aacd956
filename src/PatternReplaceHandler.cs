using PDFShared.Classes;

namespace PDFShared
{
    /// <summary>
    /// Texts about the files that were found by the patterns of additional files.
    /// </summary>
    public static class PatternReplaceHandler
    {
        /// <summary>
        /// The caption put before the additional files a pattern found; the caller closes its bracket.
        /// </summary>
        public static string GetDescriptionOfPatterns()
        {
            return LocRes.GetString("PatternReplaceHandler_DescriptionOfPatterns");
        }
    }
}
