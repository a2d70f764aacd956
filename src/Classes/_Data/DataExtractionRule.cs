namespace PDFShared.Classes._Data
{
    /// <summary>
    /// One rule of a profile: what it is called and what type its value has (General), where its
    /// value is read in the document (DataDetermination) and which checks the value must pass
    /// (Verifications).
    /// </summary>
    public class DataExtractionRule
    {
        public DataExtractionRule()
        {
        }

        public DataExtractionRuleGeneral General { get; set; } = new DataExtractionRuleGeneral();

        public DataDetermination DataDetermination { get; set; } = new DataDetermination();

        public DataExtractionRuleVerifications Verifications { get; set; } = new DataExtractionRuleVerifications();
    }
}
