namespace PDFShared.Classes
{
    public partial class DateRegexBuilder
    {
        /// <summary>
        /// The groups of date formats a date rule can search for, tried in this order.
        /// </summary>
        public enum DateFormatType
        {
            CustomFormat,
            RegionalFormat,
            AnyFormat
        }
    }
}
