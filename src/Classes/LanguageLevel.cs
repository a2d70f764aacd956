/*
 * Groups localized texts by the screen or report they belong to, all reached through the one
 * shared Language.Instance. The report and profile texts are looked up in LocRes by key. The
 * subgroup texts are passed through from Resources. Each member is expression-bodied, so every
 * read runs the lookup again instead of storing the text.
 */
namespace PDFShared.Classes
{
    /// <summary>
    /// Texts grouped by the screen or report they belong to, looked up in LocRes.
    /// </summary>
    public static class LanguageLevel
    {
        public class Language
        {
            /// <summary>
            /// The instance is created once, and its three groups are created with it. They cannot
            /// be replaced, because the properties are get-only.
            /// </summary>
            public static readonly Language Instance = new Language();

            public ReportTexts Report { get; } = new ReportTexts();

            public ProfileTexts Profile { get; } = new ProfileTexts();

            public SubgroupTexts Subgroup { get; } = new SubgroupTexts();
        }

        public class ReportTexts
        {
            /// <summary>
            /// This is a property, while the other texts are methods. Both forms fetch the text on
            /// each call.
            /// </summary>
            public string EmailSubject => LocRes.GetString("Report_EmailSubject");
        }

        public class ProfileTexts
        {
            public string Lbl_ProfileNone() => LocRes.GetString("Profile_Lbl_ProfileNone");
        }

        /// <summary>
        /// Each method returns the matching Resources text, and this class only adds the grouping.
        /// </summary>
        public class SubgroupTexts
        {
            public string ExistenceTypeMustExist() => Resources.ExistenceTypeMustExist();
            public string ExistenceTypeCanExist() => Resources.ExistenceTypeCanExist();
            public string MultiMatchHandlingProcessAllMatches() => Resources.MultiMatchHandlingProcessAllMatches();
            public string MultiMatchHandlingProcessNewestFile() => Resources.MultiMatchHandlingProcessNewestFile();
            public string MultiMatchHandlingProcessOldestFile() => Resources.MultiMatchHandlingProcessOldestFile();
            public string MultiMatchHandlingReportError() => Resources.MultiMatchHandlingReportError();
            public string ResultNoFile() => Resources.ResultNoFile();
            public string ResultMatchingFile() => Resources.ResultMatchingFile();
            public string ResultMissingFile() => Resources.ResultMissingFile();
            public string ResultMultiMatchError() => Resources.ResultMultiMatchError();
        }
    }
}
