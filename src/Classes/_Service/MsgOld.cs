namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Messages of the additional-file search, looked up by key in LocRes; a key without a text is
    /// shown as it is.
    /// </summary>
    public static class MsgOld
    {
        public static string getMessage(string key)
        {
            return LocRes.GetString(key) ?? key;
        }
    }
}
