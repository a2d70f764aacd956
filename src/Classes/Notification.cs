using System;
using System.Collections.Generic;
using System.Linq;
using PDFShared.Classes._Options;
using PDFShared.Classes._Service;

namespace PDFShared.Classes
{
    /// <summary>
    /// The notification settings of a profile, and the report of errors that belong to no single
    /// profile. Notifications go out over the account of Options.Notifications.
    /// </summary>
    public class Notification
    {
        public Notification()
        {
        }

        /// <summary>
        /// Comma list of the addresses the profile's notifications go to.
        /// </summary>
        public string Recipients { get; set; } = string.Empty;

        public bool NotifyOnSuccess { get; set; }

        public bool NotifyOnError { get; set; }

        public bool NotifyOnNoMatch { get; set; }

        public bool NotifyOnRetry { get; set; }

        /// <summary>
        /// Whether the profile notifies of a file with this outcome.
        /// </summary>
        public bool GetIsActive(TaskDataNotify.NotificationTypes notificationType)
        {
            switch (notificationType)
            {
                case TaskDataNotify.NotificationTypes.Success:
                    return NotifyOnSuccess;

                case TaskDataNotify.NotificationTypes.Error:
                    return NotifyOnError;

                case TaskDataNotify.NotificationTypes.NoMatch:
                    return NotifyOnNoMatch;

                case TaskDataNotify.NotificationTypes.Retry:
                    return NotifyOnRetry;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Reports an error that is not bound to a task of a profile to the recipients of
        /// Options.Processing, when it notifies on errors. The callers have written the error to the
        /// error log already; emailSent tells them whether an e-mail went out, so they can pause
        /// after sending.
        /// </summary>
        public static void ReportGeneralError(string message, out bool emailSent)
        {
            emailSent = false;
            OptionsProcessing processingOptions = Options.Instance.Processing;

            if (processingOptions.NotifyOnErrors && GetRecipients(processingOptions.RecipientsOnErrors).Any())
            {
                emailSent = TrySend(GetRecipients(processingOptions.RecipientsOnErrors), Strings.Error, message, null, out _);
            }
        }

        /// <summary>
        /// Sends a notification of the file's outcome (with the file attached when attachFile is
        /// true) and returns the TaskDataNotify that records it.
        /// </summary>
        public static TaskDataNotify Notify(TaskDataNotify.NotificationTypes notificationType, string recipients, string profileName, PDFInfo pdfInfo, string details, bool attachFile)
        {
            var taskDataNotify = new TaskDataNotify()
            {
                Type = TaskDataNotify.Types.Notify,
                NotificationType = notificationType,
                Recipients = GetRecipients(recipients),
                ProfileName = profileName
            };

            string path = pdfInfo.CurrentPath.GetFullPath();
            string body = string.Join(Environment.NewLine, new[] { profileName, path, details }.Where(s => !string.IsNullOrEmpty(s)));

            if (TrySend(taskDataNotify.Recipients, taskDataNotify.GetNotificationDescription() + ": " + pdfInfo.CurrentPath.FileName, body, attachFile ? path : null, out string errorMessage))
            {
                taskDataNotify.ProcessStatus = TaskData.TaskProcessStatus.Success;
            }
            else
            {
                taskDataNotify.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskDataNotify.ErrorMessage = errorMessage;
            }

            return taskDataNotify;
        }

        private static List<string> GetRecipients(string recipients)
        {
            return (recipients ?? string.Empty).Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim()).Where(r => r.Length > 0).ToList();
        }

        /// <summary>
        /// Sends the text as an HTML message over the account type of Options.Notifications.
        /// </summary>
        private static bool TrySend(List<string> recipients, string subject, string text, string attachmentPath, out string errorMessage)
        {
            errorMessage = string.Empty;
            string htmlBody = System.Net.WebUtility.HtmlEncode(text).Replace(Environment.NewLine, "<br>");
            SendSettings sendSettings = Options.Instance.Notifications;

            try
            {
                switch (sendSettings.AccountType)
                {
                    case SendSettings.AccountTypes.Outlook:
                        var app = OutlookProvider.GetOutlookApplication();
                        if (app == null)
                        {
                            errorMessage = Translatables.Outlook.OUTLOOKAPPLICATIONCOULDNOTBEOPENED;
                            return false;
                        }
                        EmailSenderOutlook.SendHTMLMessage(app, recipients, subject, htmlBody, attachmentPath);
                        break;

                    case SendSettings.AccountTypes.SMTP:
                        EmailSenderSMTP.SendHTMLMessage(recipients, subject, htmlBody, sendSettings, attachmentPath);
                        break;

                    case SendSettings.AccountTypes.Exchange:
                        EmailSenderExchange.SendHTMLMessage(recipients, subject, htmlBody, attachmentPath);
                        break;

                    case SendSettings.AccountTypes.ExchangeOnline:
                        EmailSenderExchangeOnline.SendHTMLMessage(recipients, subject, htmlBody, sendSettings, attachmentPath);
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                errorMessage = (ex.InnerException ?? ex).Message;
                return false;
            }
        }
    }
}
