/*
 * Several of these separators carry their own spaces, so they are concatenated as they are,
 * without adding any.
 */
namespace PDFGlobal
{
    /// <summary>
    /// Punctuation and formats the report texts are put together with.
    /// </summary>
    public static class PDFKeys
    {
        public const string cCaptionColonSeparator = ": ";
        public const string cClosingBracket = ")";
        public const string cComma = ", ";
        public const string cDashCharacter = "-";
        public const string cMarkedAsRead = "MarkedAsRead";
        /// <summary>
        /// A .NET custom format with digit grouping and no decimals: 1234.6 formats as 1,235 under
        /// an English culture.
        /// </summary>
        public const string cNumberFormat_EN_CA_X_0_Y = "#,0";
        public const string cOpeningBracket = " (";
        public const string cPeriodOrDotOrFullStop = ".";
        public const string cSemicolon = "; ";
        public const string cWhiteSpaceCharacter = " ";
    }
}
