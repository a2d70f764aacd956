namespace PDFShared
{
    /// <summary>
    /// Line breaks, markers and the tokens of the folder-name pattern. A pattern in the subfolders
    /// of a storage path reads &lt;&lt;input||regex&gt;&gt;; each match makes a folder of its own, and &lt;N&gt;
    /// (or &lt;G.N&gt; for generation G) stands for group N of the match.
    /// </summary>
    public static class TextConstants
    {
        public static readonly string LINE_BREAK = System.Environment.NewLine;
        public static readonly string DOUBLE_LINE_BREAK = LINE_BREAK + LINE_BREAK;
        public const string INVALID = "(invalid)";
        public const string PATTERN_TOKEN_1 = "<<";
        public const string PATTERN_TOKEN_2 = "||";
        public const string PATTERN_TOKEN_3 = ">>";
        public const string MULTIPLE_FLAG = "<{0}.{1}>";
        public const string OUTPUT_FLAG = "<{0}>";

        public static string Indent()
        {
            return "    ";
        }
    }
}
