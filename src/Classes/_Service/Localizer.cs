namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Error and status texts of file-group processing, looked up by key in LocRes; a key without a
    /// text is shown as it is.
    /// </summary>
    public static class Localizer
    {
        public static string ErrorMsg(string key)
        {
            return LocRes.GetString(key) ?? key;
        }

        public static string ProcessingStatus(string key)
        {
            return LocRes.GetString(key) ?? key;
        }
    }
}
