namespace PDFShared.Properties
{
    /// <summary>
    /// Placeholder syntax, search patterns and file names used across the library. A data
    /// placeholder names an extraction rule in braces, {Invoice number}, or with a date part,
    /// {Invoice date:Year}; stored profiles may hold the rule's id instead, {12}.
    /// </summary>
    public static class Constants
    {
        public const string DataPlaceholderStart = "{";
        public const string DataPlaceholderEnd = "}";
        public const string DataExtractionPlaceHolderEnd = "}";
        public const string DataExtractionPlaceHolderRegex = @"\{([^{}]+)\}";
        public const string DataExtractionPlaceHolderRegexForDoubleParts = @"\{([^{}:]+)(?::[^{}]*)?\}";
        public const string DateFormattingPlaceHolderRegex = @"\{[^{}:]+:([^{}]+)\}";

        public const string DateFormatListsFileName = "DateFormatLists.json";
        public const string FileGroupDetectionDate = "FileGroupDetectionDate.json";

        public const char cWildCardCharacter = '*';
        public const string PDFExtension = "*.pdf";
    }
}
