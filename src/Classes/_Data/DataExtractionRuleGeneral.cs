namespace PDFShared.Classes._Data
{
    /// <summary>
    /// Id, name and data type of a rule. Placeholders name the rule ({Name}) or, once the rule is
    /// gone, its Id.
    /// </summary>
    public class DataExtractionRuleGeneral
    {
        public DataExtractionRuleGeneral()
        {
        }

        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public DataType DataType { get; set; } = new DataType();
    }
}
