/*
 * English message texts as compile-time constants, nested by where they are shown;
 * StringHelper.LocalizeText takes such English text and keeps it as it is when LocRes has no
 * translation.
 */
namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Texts of messages, grouped by where they are shown.
    /// </summary>
    public static class Translatables
    {
        public static class NotificationSettings
        {
            public const string SENDTESTMESSAGE = "This is a test message.";
        }

        public static class Outlook
        {
            public const string OUTLOOKAPPLICATIONCOULDNOTBEOPENED = "The Outlook application could not be opened.";
        }

        public static class ReportViewer
        {
            public const string NOTALLADDITIONALATTACHMENTSFOUND = "Not all additional attachments were found:";
        }
    }
}
