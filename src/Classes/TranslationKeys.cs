namespace PDFShared.Classes
{
    /// <summary>
    /// Keys of the texts looked up with AppData.Translate.
    /// </summary>
    public static class TranslationKeys
    {
        public const string MessageFragment_Page = "MessageFragment_Page";
        public const string Word_Item = "Word_Item";
        public const string Word_No = "Word_No";
        public const string Word_Yes = "Word_Yes";
    }
}
