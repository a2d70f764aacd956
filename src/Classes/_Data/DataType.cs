namespace PDFShared.Classes._Data
{
    /// <summary>
    /// The type of value a rule reads, with the settings of the date and query types.
    /// UseCustomDateFormat and DateFormat are the settings before profile version 5, which moves
    /// them into a DateFormatList named by DateData.
    /// </summary>
    public class DataType
    {
        public DataType()
        {
        }

        public Types Type { get; set; } = Types.Text;

        public QueryData QueryData { get; set; } = new QueryData();

        public QueryListData QueryListData { get; set; } = new QueryListData();

        public bool UseCustomDateFormat { get; set; }

        public string DateFormat { get; set; } = string.Empty;

        public DateData DateData { get; set; } = new DateData();

        /// <summary>
        /// True when a date rule searches its text for a date in at least one of the date formats.
        /// </summary>
        public bool GetHasActiveSearchForDates()
        {
            return Type == Types.Date && DateData != null && DateData.GetHasActiveSearch();
        }

        public enum Types
        {
            Text,
            Date,
            Number,
            Query,
            QueryWithList
        }
    }
}
