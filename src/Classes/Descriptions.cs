/*
 * Holds the display texts of the splitting settings. Each property looks up its text in LocRes on
 * every read, so nothing is cached here.
 */
namespace PDFShared.Classes
{
    /// <summary>
    /// Descriptions of the settings shown in lists, looked up in LocRes.
    /// </summary>
    public class Descriptions
    {
        /// <summary>
        /// The one shared instance, created when the class is first used.
        /// </summary>
        public static Descriptions x { get; } = new Descriptions();

        /// <summary>
        /// Each lookup key is the property's own name as a string, so renaming a property means
        /// renaming its resource key too.
        /// </summary>
        public string SplittingSettings_SourceForNewDocumentsEmpty => LocRes.GetString("SplittingSettings_SourceForNewDocumentsEmpty");
        public string SplittingSettings_SourceForNewDocumentsOriginal => LocRes.GetString("SplittingSettings_SourceForNewDocumentsOriginal");
        public string SplittingSettings_TriggerContainsText => LocRes.GetString("SplittingSettings_TriggerContainsText");
        public string SplittingSettings_TriggerNewOccurrence => LocRes.GetString("SplittingSettings_TriggerNewOccurrence");
        public string SplittingSettings_TriggerValueHasChanged => LocRes.GetString("SplittingSettings_TriggerValueHasChanged");
        public string SplittingSettings_TypeBarcode => LocRes.GetString("SplittingSettings_TypeBarcode");
        public string SplittingSettings_TypeBlankPages => LocRes.GetString("SplittingSettings_TypeBlankPages");
        public string SplittingSettings_TypeBookmark => LocRes.GetString("SplittingSettings_TypeBookmark");
        public string SplittingSettings_TypeFileSize => LocRes.GetString("SplittingSettings_TypeFileSize");
        public string SplittingSettings_TypeKeyword => LocRes.GetString("SplittingSettings_TypeKeyword");
        public string SplittingSettings_TypeNumberOfPages => LocRes.GetString("SplittingSettings_TypeNumberOfPages");
        public string SplittingSettings_TypePlaceholder => LocRes.GetString("SplittingSettings_TypePlaceholder");
        public string SplittingSettings_TypeSeparatorPageWithText => LocRes.GetString("SplittingSettings_TypeSeparatorPageWithText");
    }
}
