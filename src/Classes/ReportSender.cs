/*
 * Emails an HTML report with an attached file to the recipients set in the report options. The
 * delivery channel is picked from the notification account type. SendReport builds the subject,
 * reads recipients through GetRecipients and returns without sending when the list is empty. Every
 * failure inside it, including failures raised by the sender classes, is logged rather than
 * thrown.
 */
using PDFShared.Classes._Options;
using PDFShared.Classes._Service;
using System;
using System.Collections.Generic;
using System.Linq;


namespace PDFShared.Classes
{
    public class ReportSender
    {

        public ReportSender()
        {
        }

        public void SendReport(string fullPath, string htmlText)
        {
            try
            {
                // The date is the day before the current local date, in the current culture's
                // short format. A run on the 5th produces the 4th's date.
                string subject = LanguageLevel.Language.Instance.Report.EmailSubject + DateTime.Now.AddDays(-1).ToShortDateString();
                string htmlBody = htmlText;

                List<string> recipients = GetRecipients();
                if (!recipients.Any())
                {
                    return;
                }

                // An account type that matches none of these cases sends nothing and logs nothing.
                switch (Options.Instance.Notifications.AccountType)
                {
                    case SendSettings.AccountTypes.Outlook:

                        // If no Outlook application is obtained, the report is silently not sent.
                        var app = OutlookProvider.GetOutlookApplication();
                        if (app != null)
                        {
                            EmailSenderOutlook.SendHTMLMessage(app, recipients, subject, htmlBody, fullPath);
                        }

                        break;

                    case SendSettings.AccountTypes.SMTP:

                        EmailSenderSMTP.SendHTMLMessage(recipients, subject, htmlBody, Options.Instance.Notifications, fullPath);

                        break;

                    case SendSettings.AccountTypes.Exchange:

                        EmailSenderExchange.SendHTMLMessage(recipients, subject, htmlBody, fullPath);

                        break;

                    case SendSettings.AccountTypes.ExchangeOnline:

                        EmailSenderExchangeOnline.SendHTMLMessage(recipients, subject, htmlBody, Options.Instance.Notifications, fullPath);

                        break;
                }

            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }
        }

        private List<string> GetRecipients()
        {
            List<string> recipientsToReturn;

            string recipients = Options.Instance.Report.Recipients;

            // A null, empty or whitespace-only setting gives an empty list, which makes SendReport
            // stop early.
            if (string.IsNullOrWhiteSpace(recipients))
            {
                recipientsToReturn = new List<string>();
            }
            else
            {
                // Splitting is on commas only, and entries are not trimmed. For example "a, b,,"
                // yields "a" and " b": the empty entries are dropped but the leading space stays.
                recipientsToReturn = recipients.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }

            return recipientsToReturn;
        }
    }
}
