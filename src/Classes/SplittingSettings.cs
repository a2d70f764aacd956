/*
 * Stores the options that choose and parametrize a page split: which splitting type applies, where
 * new documents come from, and the parameters for each type, some of them held in nested settings
 * objects. Every member is a plain field-backed property with a default and no validation, so
 * callers may set values in any order and the class holds no behaviour beyond storage. The nested
 * BarcodeSettings, ExclusionSettings, PlaceholderSplittingSettings and
 * SeparatorPageWithTextSplittingSettings objects are created along with each parent, so a fresh
 * instance already exposes a complete tree of defaults. The static GetDescription overloads and
 * GetTriggerDescription map enum values to display text from Descriptions, and return an empty
 * string for any value they do not list.
 */
using PDFShared.Classes._Data;

namespace PDFShared.Classes
{
    public class SplittingSettings
    {
        #region Enums

        /// <summary>
        /// Members take the implicit values 0 and 1 in declaration order, so inserting a member
        /// before an existing one shifts the numbers of every later member.
        /// </summary>
        public enum SourcesForNewDocuments
        {
            EmptyDocument,
            OriginalDocument
        }

        /// <summary>
        /// The eight members are numbered 0 through 7 in declaration order, and GetDescription has
        /// a case for each of them, so adding a member here also needs a new case there or the
        /// member's description comes back empty.
        /// </summary>
        public enum SplittingTypes
        {
            NumberOfPages,
            FileSize,
            Bookmarks,
            Keywords,
            Barcode,
            PlaceholderValue,
            SeparatorPageWithText,
            BlankPages
        }

        #endregion Enums

        #region Variables - Private

        /// <summary>
        /// Each field initializer runs once per instance, so a new SplittingSettings splits by
        /// NumberOfPages with a count of 1 and uses EmptyDocument as its source until a caller
        /// changes them.
        /// </summary>
        private SplittingTypes _SplittingType = SplittingTypes.NumberOfPages;
        private SourcesForNewDocuments _SourceForNewDocuments = SourcesForNewDocuments.EmptyDocument;
        /// <summary>
        /// The setter takes any int, including 0 or negative values, without a check; any range
        /// rule has to be enforced by the caller or the consumer.
        /// </summary>
        private int _NumberOfPages = 1;
        /// <summary>
        /// A float holding a size in megabytes, 5 by default; no conversion to bytes and no bounds
        /// check happen here.
        /// </summary>
        private float _FileSizeInMB = 5;
        /// <summary>
        /// The four From/To phrases start as empty strings rather than null, so a fresh instance
        /// never returns null from them; a caller can still assign null through the setters.
        /// </summary>
        private string _FromPagesContaining = string.Empty;
        private string _FromPagesNotContaining = string.Empty;
        private string _ToPagesContaining = string.Empty;
        private string _ToPagesNotContaining = string.Empty;
        private bool _ThrowExceptionIfDocumentDoesNotContainKeyword = false;
        /// <summary>
        /// Each nested settings object is allocated per parent instance, so two fresh parents never
        /// share one. The setters replace the reference, so assigning the same object to two
        /// parents makes them share it, and assigning null makes later member access through the
        /// property throw.
        /// </summary>
        private ExclusionSettings _Exclusions = new ExclusionSettings();
        private SeparatorPageWithTextSplittingSettings _SeparatorPageWithTextSettings = new SeparatorPageWithTextSplittingSettings();
        private PlaceholderSplittingSettings _PlaceholderSettings = new PlaceholderSplittingSettings();
        private BarcodeSettings _BarcodeSplittingSettings = new BarcodeSettings();

        #endregion Variables - Private

        #region Properties - Public

        public SplittingTypes SplittingType { get { return _SplittingType; } set { _SplittingType = value; } }
        public SourcesForNewDocuments SourceForNewDocuments { get { return _SourceForNewDocuments; } set { _SourceForNewDocuments = value; } }
        public int NumberOfPages { get { return _NumberOfPages; } set { _NumberOfPages = value; } }
        public float FileSizeInMB { get { return _FileSizeInMB; } set { _FileSizeInMB = value; } }
        public string FromPagesContaining { get { return _FromPagesContaining; } set { _FromPagesContaining = value; } }
        public string FromPagesNotContaining { get { return _FromPagesNotContaining; } set { _FromPagesNotContaining = value; } }
        public string ToPagesContaining { get { return _ToPagesContaining; } set { _ToPagesContaining = value; } }
        public string ToPagesNotContaining { get { return _ToPagesNotContaining; } set { _ToPagesNotContaining = value; } }
        public bool ThrowExceptionIfDocumentDoesNotContainKeyword { get { return _ThrowExceptionIfDocumentDoesNotContainKeyword; } set { _ThrowExceptionIfDocumentDoesNotContainKeyword = value; } }
        public ExclusionSettings Exclusions { get { return _Exclusions; } set { _Exclusions = value; } }
        public SeparatorPageWithTextSplittingSettings SeparatorPageWithTextSettings { get { return _SeparatorPageWithTextSettings; } set { _SeparatorPageWithTextSettings = value; } }
        public PlaceholderSplittingSettings PlaceholderSettings { get { return _PlaceholderSettings; } set { _PlaceholderSettings = value; } }
        public BarcodeSettings BarcodeSplittingSettings { get { return _BarcodeSplittingSettings; } set { _BarcodeSplittingSettings = value; } }

        #endregion Properties - Public

        #region Methods - Public

        /// <summary>
        /// Maps each of the eight splitting types to its own entry in Descriptions.x through a
        /// direct switch; for example, SplittingTypes.Bookmarks returns
        /// SplittingSettings_TypeBookmark.
        /// </summary>
        public static string GetDescription(SplittingTypes splittingType)
        {
            switch (splittingType)
            {
                case SplittingTypes.NumberOfPages:
                    return Descriptions.x.SplittingSettings_TypeNumberOfPages;

                case SplittingTypes.FileSize:
                    return Descriptions.x.SplittingSettings_TypeFileSize;

                case SplittingTypes.Bookmarks:
                    return Descriptions.x.SplittingSettings_TypeBookmark;

                case SplittingTypes.Keywords:
                    return Descriptions.x.SplittingSettings_TypeKeyword;

                case SplittingTypes.Barcode:
                    return Descriptions.x.SplittingSettings_TypeBarcode;

                case SplittingTypes.PlaceholderValue:
                    return Descriptions.x.SplittingSettings_TypePlaceholder;

                case SplittingTypes.SeparatorPageWithText:
                    return Descriptions.x.SplittingSettings_TypeSeparatorPageWithText;

                case SplittingTypes.BlankPages:
                    return Descriptions.x.SplittingSettings_TypeBlankPages;

                // Reached only by values outside the declared members, such as (SplittingTypes)8
                // produced by a cast; the caller gets an empty string rather than an exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Works like the other overload but for the two document sources; an undeclared value such
        /// as (SourcesForNewDocuments)2 falls through to the empty string.
        /// </summary>
        public static string GetDescription(SourcesForNewDocuments sourceForNewDocuments)
        {
            switch (sourceForNewDocuments)
            {
                case SourcesForNewDocuments.EmptyDocument:
                    return Descriptions.x.SplittingSettings_SourceForNewDocumentsEmpty;

                case SourcesForNewDocuments.OriginalDocument:
                    return Descriptions.x.SplittingSettings_SourceForNewDocumentsOriginal;

                default:
                    return string.Empty;
            }
        }

        #endregion Methods - Public

        #region Classes

        /// <summary>
        /// Barcode parameters kept apart from the parent so they can be replaced as one object
        /// through BarcodeSplittingSettings.
        /// </summary>
        public class BarcodeSettings
        {
            #region Enums

            /// <summary>
            /// BeginNewDocument is 0 and FinalizeNewDocument is 1; BeginNewDocument is also the
            /// field default below.
            /// </summary>
            public enum DocumentCreationTypes
            {
                BeginNewDocument,
                FinalizeNewDocument
            }

            /// <summary>
            /// Three trigger kinds numbered 0 to 2; GetTriggerDescription covers all three.
            /// </summary>
            public enum Triggers
            {
                NewOccurrence,
                ValueHasChanged,
                ValueContainsText
            }

            #endregion Enums

            #region Variables - Private

            /// <summary>
            /// Defaults are NewOccurrence, BeginNewDocument, QRCode and Detailed, with both
            /// exclusion and split-after flags off.
            /// </summary>
            private Triggers _Trigger = Triggers.NewOccurrence;
            private DocumentCreationTypes _DocumentCreationType = DocumentCreationTypes.BeginNewDocument;
            private bool _ExcludeSeparationPages = false;
            private bool _SplitAfterPageWithBarcode = false;
            private _Data.Barcode.Formats _Format = _Data.Barcode.Formats.QRCode;
            private _Data.Barcode.Preprocessings _Preprocessings = _Data.Barcode.Preprocessings.Detailed;
            /// <summary>
            /// Both search phrases start empty, not null, and are stored exactly as set without
            /// trimming or validation.
            /// </summary>
            private string _SearchPhraseC = string.Empty;
            private string _SearchPhraseDNC = string.Empty;
            /// <summary>
            /// The two skip flags are the only booleans in this class that default to true; a fresh
            /// instance therefore has both enabled unless a caller clears them.
            /// </summary>
            private bool _SkipPagesUntilFirstValidBarcode = true;
            private bool _SkipPagesAfterLastValidBarcode = true;

            #endregion Variables - Private

            #region Properties - Public

            public _Data.Barcode.Formats Format { get { return _Format; } set { _Format = value; } }
            public _Data.Barcode.Preprocessings Preprocessings { get { return _Preprocessings; } set { _Preprocessings = value; } }
            public Triggers Trigger { get { return _Trigger; } set { _Trigger = value; } }
            public DocumentCreationTypes DocumentCreationType { get { return _DocumentCreationType; } set { _DocumentCreationType = value; } }
            public string SearchPhraseC { get { return _SearchPhraseC; } set { _SearchPhraseC = value; } }
            public string SearchPhraseDNC { get { return _SearchPhraseDNC; } set { _SearchPhraseDNC = value; } }
            public bool SkipPagesUntilFirstValidBarcode { get { return _SkipPagesUntilFirstValidBarcode; } set { _SkipPagesUntilFirstValidBarcode = value; } }
            public bool SkipPagesAfterLastValidBarcode { get { return _SkipPagesAfterLastValidBarcode; } set { _SkipPagesAfterLastValidBarcode = value; } }
            public bool ExcludeSeparationPages { get { return _ExcludeSeparationPages; } set { _ExcludeSeparationPages = value; } }
            public bool SplitAfterPageWithBarcode { get { return _SplitAfterPageWithBarcode; } set { _SplitAfterPageWithBarcode = value; } }

            #endregion Properties - Public

            #region Methods - Public

            /// <summary>
            /// Switches over the three triggers; for example, Triggers.ValueContainsText returns
            /// SplittingSettings_TriggerContainsText, and any value outside the enum returns
            /// string.Empty.
            /// </summary>
            public static string GetTriggerDescription(Triggers trigger)
            {
                switch (trigger)
                {
                    case Triggers.NewOccurrence:
                        return Descriptions.x.SplittingSettings_TriggerNewOccurrence;

                    case Triggers.ValueHasChanged:
                        return Descriptions.x.SplittingSettings_TriggerValueHasChanged;

                    case Triggers.ValueContainsText:
                        return Descriptions.x.SplittingSettings_TriggerContainsText;

                    default:
                        return string.Empty;
                }
            }

            #endregion Methods - Public
        }

        /// <summary>
        /// Page exclusion options, created with every SplittingSettings instance and reachable
        /// through its Exclusions property.
        /// </summary>
        public class ExclusionSettings
        {
            #region Enums

            /// <summary>
            /// BeforeSplitting is 0 and AfterSplitting is 1; BeforeSplitting is the default below.
            /// </summary>
            public enum ExclusionTimes
            {
                BeforeSplitting,
                AfterSplitting
            }

            #endregion Enums

            #region Variables - Private

            private ExclusionTimes _ExclusionTime = ExclusionTimes.BeforeSplitting;
            /// <summary>
            /// The flag is false by default while MinNumberOfCharacters already holds 1; the count
            /// is stored independently of the flag, so setting one leaves the other unchanged.
            /// </summary>
            private bool _ExcludePagesWithLessThanXCharacters = false;
            /// <summary>
            /// The setter accepts any int, including 0 or negative values.
            /// </summary>
            private int _MinNumberOfCharacters = 1;
            /// <summary>
            /// The containing and not-containing phrases start as empty strings and are stored
            /// without trimming or validation.
            /// </summary>
            private string _ExcludePagesContaining = string.Empty;
            private string _ExcludePagesNotContaining = string.Empty;

            #endregion Variables - Private

            #region Properties - Public

            public ExclusionTimes ExclusionTime { get { return _ExclusionTime; } set { _ExclusionTime = value; } }
            public bool ExcludePagesWithLessThanXCharacters { get { return _ExcludePagesWithLessThanXCharacters; } set { _ExcludePagesWithLessThanXCharacters = value; } }
            public int MinNumberOfCharacters { get { return _MinNumberOfCharacters; } set { _MinNumberOfCharacters = value; } }
            public string ExcludePagesContaining { get { return _ExcludePagesContaining; } set { _ExcludePagesContaining = value; } }
            public string ExcludePagesNotContaining { get { return _ExcludePagesNotContaining; } set { _ExcludePagesNotContaining = value; } }

            #endregion Properties - Public
        }

        /// <summary>
        /// Settings for the PlaceholderValue splitting type, reachable through PlaceholderSettings
        /// on the parent.
        /// </summary>
        public class PlaceholderSplittingSettings
        {
            #region Variables - Private

            /// <summary>
            /// A new RuleInfo is allocated for each instance, so RuleInfo is non-null on a fresh
            /// object until a caller replaces it.
            /// </summary>
            private RuleInfo _RuleInfo = new RuleInfo();
            /// <summary>
            /// Skipping until the first valid extraction defaults to true, and throwing on an
            /// unchanged page count defaults to false.
            /// </summary>
            private bool _SkipPagesUntilFirstValidDataExtraction = true;
            private bool _ThrowExceptionIfPageCountIsUnchanged = false;

            #endregion Variables - Private
            #region Properties - Public

            public RuleInfo RuleInfo { get { return _RuleInfo; } set { _RuleInfo = value; } }
            public bool SkipPagesUntilFirstValidDataExtraction { get { return _SkipPagesUntilFirstValidDataExtraction; } set { _SkipPagesUntilFirstValidDataExtraction = value; } }
            public bool ThrowExceptionIfPageCountIsUnchanged { get { return _ThrowExceptionIfPageCountIsUnchanged; } set { _ThrowExceptionIfPageCountIsUnchanged = value; } }

            #endregion Properties - Public
        }

        /// <summary>
        /// Holds the two text conditions for the SeparatorPageWithText type, each starting as an
        /// empty string rather than null.
        /// </summary>
        public class SeparatorPageWithTextSplittingSettings
        {
            #region Variables - Private

            private string _PageContains = string.Empty;
            private string _PageDoesNotContain = string.Empty;

            #endregion Variables - Private

            #region Properties - Public

            public string PageContains { get { return _PageContains; } set { _PageContains = value; } }
            public string PageDoesNotContain { get { return _PageDoesNotContain; } set { _PageDoesNotContain = value; } }

            #endregion Properties - Public
        }

        #endregion Classes

    }
}
