/*
 * Fetches fixed message texts from LocRes by resource key.
 */
namespace PDFShared.Classes._Service
{
    public static class TextProvider
    {
        public static class ProcedureHelper
        {
            public static string GetTestMessageBody()
            {
                // Unlike StringHelper.LocalizeText, no fallback is added, so the result is exactly
                // what LocRes.GetString returns.
                return LocRes.GetString("TestMessageBody");
            }

            public static string CaptureAllRelevantInformation()
            {
                return LocRes.GetString("CaptureAllRelevantInformation");
            }
        }
    }
}
