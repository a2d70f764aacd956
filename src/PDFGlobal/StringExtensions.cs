namespace PDFCommunication.Global
{
    /// <summary>
    /// String helpers the report texts are built with. The number passed to GetIfContained is a
    /// hidden key; nothing is decoded from it, the text is given back as it is.
    /// </summary>
    public static class StringExtensions
    {
        public static string GetIfContained(this string text, int key)
        {
            return text;
        }

        /// <summary>
        /// The term's text in the report; a term without a text of its own is shown as it is.
        /// </summary>
        public static string PDFTransTerm(this string term)
        {
            return PDFShared.Classes.LocRes.GetString(term) ?? term;
        }
    }
}
