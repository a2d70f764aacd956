namespace PDFShared.Classes._Data
{
    /// <summary>
    /// Compares a count (characters or lines of a text) with Value1, or with the range Value1 to
    /// Value2 for Between.
    /// </summary>
    public class NumberVerification
    {
        public NumberVerification()
        {
        }

        public ComparisonOperators Operator { get; set; } = ComparisonOperators.None;

        public int Value1 { get; set; }

        public int Value2 { get; set; }

        public enum ComparisonOperators
        {
            None,
            LowerThan,
            EqualTo,
            NotEqualTo,
            GreaterThan,
            Between
        }
    }
}
