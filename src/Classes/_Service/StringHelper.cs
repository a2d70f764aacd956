namespace PDFShared.Classes._Service
{
    public static class StringHelper
    {
        /// <summary>
        /// The text in the user's language; the texts are written in English, and a text without a
        /// translation in LocRes stays as it is.
        /// </summary>
        public static string LocalizeText(string text)
        {
            return LocRes.GetString(text) ?? text;
        }
    }
}
