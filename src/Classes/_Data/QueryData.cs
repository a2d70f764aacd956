namespace PDFShared.Classes._Data
{
    /// <summary>
    /// A query rule gives ValueDC when the text does contain SearchTermDC, and ValueDNC when the
    /// text does not contain SearchTermDNC. An empty search term is not asked.
    /// </summary>
    public class QueryData
    {
        public QueryData()
        {
        }

        public string SearchTermDC { get; set; } = string.Empty;

        public string ValueDC { get; set; } = string.Empty;

        public string SearchTermDNC { get; set; } = string.Empty;

        public string ValueDNC { get; set; } = string.Empty;

        public bool AllowEmptyQueryResult { get; set; }
    }
}
