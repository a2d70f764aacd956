namespace PDFShared.Classes._Data
{
    /// <summary>
    /// A query with a list gives the result of the first list entry whose search term is found in
    /// the text. A manual list holds one "search term, Delimiter, result" entry per line; a
    /// dynamic list is read from the file of the DynamicQueryList named ListName.
    /// </summary>
    public class QueryListData
    {
        public QueryListData()
        {
        }

        public ListTypes ListType { get; set; } = ListTypes.Manual;

        public string ListText { get; set; } = string.Empty;

        public string Delimiter { get; set; } = ";";

        public string ListName { get; set; } = string.Empty;

        public bool AllowEmptyQueryResult { get; set; }

        public enum ListTypes
        {
            Manual,
            Dynamic
        }
    }
}
