namespace PDFShared.Classes._Data
{
    /// <summary>
    /// Checks the one character of a text at CharIndex against Text (a character, a set of
    /// characters or a regular expression) or against a character class.
    /// </summary>
    public class CharacterVerification
    {
        public CharacterVerification()
        {
        }

        public CharacterIndex CharIndex { get; set; } = new CharacterIndex();

        public ComparisonOperators Operator { get; set; } = ComparisonOperators.IsEqualTo;

        public string Text { get; set; } = string.Empty;

        public CharacterClasses CharacterClass { get; set; } = CharacterClasses.Digit;

        /// <summary>
        /// 1-based position, counted from the start or from the end of the text.
        /// </summary>
        public class CharacterIndex
        {
            public CharIndexRelations Relation { get; set; } = CharIndexRelations.FromStart;

            public int Number { get; set; } = 1;
        }

        public enum CharIndexRelations
        {
            FromStart,
            FromEnd
        }

        public enum ComparisonOperators
        {
            IsEqualTo,
            IsNotEqualTo,
            IsPartOfEnumeration,
            IsNotPartOfEnumeration,
            IsCharacterClass,
            IsNotCharacterClass,
            IsRegexMatch,
            IsNotRegexMatch
        }

        public enum CharacterClasses
        {
            Digit,
            Letter,
            UpperCaseLetter,
            LowerCaseLetter,
            AlphaNumeric,
            Punctuation,
            WhiteSpace
        }
    }
}
