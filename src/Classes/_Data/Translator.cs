namespace PDFShared.Classes._Data
{
    public static class Translator
    {
        /// <summary>
        /// The text of the key in LocRes, or the given default text.
        /// </summary>
        public static string GetTranslation(string key, string defaultText)
        {
            return LocRes.GetString(key) ?? defaultText;
        }
    }
}
