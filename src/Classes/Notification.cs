namespace PDFShared.Classes
{
    /// <summary>
    /// The notification settings of a profile, and the report of errors that belong to no single
    /// profile.
    /// </summary>
    public class Notification
    {
        public Notification()
        {
        }

        /// <summary>
        /// Reports an error that is not bound to a task of a profile. The callers have written the
        /// error to the error log already; emailSent tells them whether an e-mail went out, so they
        /// can pause after sending. No notification e-mail is sent from here, so it is false.
        /// </summary>
        public static void ReportGeneralError(string message, out bool emailSent)
        {
            emailSent = false;
        }
    }
}
