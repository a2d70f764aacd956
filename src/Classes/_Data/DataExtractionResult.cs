namespace PDFShared.Classes._Data
{
    /// <summary>
    /// The value one rule read from a document. ErrorMessage is set when the value could not be
    /// read, and Verification names the first check the value failed (None when it passed).
    /// </summary>
    public class DataExtractionResult
    {
        public DataExtractionResult()
        {
        }

        public DataExtractionRule Rule { get; set; }

        public string Value { get; set; } = string.Empty;

        public string ErrorMessage { get; set; } = string.Empty;

        public Verifier.Verifications Verification { get; set; } = Verifier.Verifications.None;
    }
}
