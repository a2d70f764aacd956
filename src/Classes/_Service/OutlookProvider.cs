using Microsoft.Office.Interop.Outlook;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Gives the running Outlook application, or null when it can't be opened.
    /// </summary>
    public static class OutlookProvider
    {
        public static Application GetOutlookApplication()
        {
            try
            {
                return new Application();
            }
            catch (System.Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));

                return null;
            }
        }
    }
}
