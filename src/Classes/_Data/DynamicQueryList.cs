namespace PDFShared.Classes._Data
{
    /// <summary>
    /// A list file set up in the options, read by ListReader as CSV. Column indexes are 1-based.
    /// </summary>
    public class DynamicQueryList
    {
        public DynamicQueryList()
        {
        }

        public string Name { get; set; } = string.Empty;

        public string Path { get; set; } = string.Empty;

        public string ListSeparator { get; set; } = ";";

        public bool HasHeader { get; set; }

        public int SearchValueColumnIndex { get; set; } = 1;

        public int ResultColumnIndex { get; set; } = 2;

        public EncodingUtils.EncodingTypes EncodingType { get; set; } = EncodingUtils.EncodingTypes.UTF8;

        public int Codepage { get; set; }

        public static class Placeholders
        {
            /// <summary>
            /// Followed by the list's name, e.g. "RecipientList:Customers", in a recipient field
            /// it stands for every result entry of that list.
            /// </summary>
            public const string RecipientList = "RecipientList:";
        }
    }
}
