namespace PDFShared.Classes
{
    public static class SharedValues
    {
        /// <summary>
        /// The title of a bookmark that has none.
        /// </summary>
        public const string BOOKMARK_EMPTY = "";
    }
}
