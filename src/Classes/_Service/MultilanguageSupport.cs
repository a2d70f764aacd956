/*
 * Holds a fixed English message text shared with other code.
 */
namespace PDFShared.Classes._Service
{
    public static class MultilanguageSupport
    {
        public static class TranslationShared
        {
            public const string AllFilesInAttachmentsNotFound = "Not all files to attach were found:";
        }
    }
}
