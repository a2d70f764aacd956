namespace PDFShared.Classes
{
    /// <summary>
    /// Which pages of a document are read: a source selection, less an exclusion. By default every
    /// page is read and none is excluded. PDFDataProvider.GetIsValidPage applies it.
    /// </summary>
    public class PageRangeRestriction
    {
        public enum PageSources
        {
            AllPages,
            FirstPage,
            LastPage,
            PageRange,
            PagesContaining
        }

        public enum PageExclusions
        {
            None,
            FirstPage,
            LastPage,
            PageRange,
            PagesContaining
        }

        /// <summary>
        /// A page counted from the start or from the end of the document, from 1.
        /// </summary>
        public class PageIndex
        {
            public PageRelations Relation { get; set; }

            public int Number { get; set; } = 1;
        }

        /// <summary>
        /// The pages of a PageRange (FromPage to ToPage) or of PagesContaining (text each page
        /// must contain and must not contain; empty text is no condition).
        /// </summary>
        public class Restriction
        {
            public PageIndex FromPage { get; set; } = new PageIndex();

            public PageIndex ToPage { get; set; } = new PageIndex();

            public string TextToContain { get; set; } = string.Empty;

            public string TextNotToContain { get; set; } = string.Empty;
        }

        public PageSources PageSource { get; set; }

        public PageExclusions Exclusion { get; set; }

        public Restriction SourceRestriction { get; set; } = new Restriction();

        public Restriction ExclusionRestriction { get; set; } = new Restriction();

        public PageRangeRestriction()
        {
        }
    }

    /// <summary>
    /// Where a page number is counted from.
    /// </summary>
    public enum PageRelations
    {
        FromStart,
        FromEnd
    }
}
