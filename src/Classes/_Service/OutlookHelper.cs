/*
 * Finds the Outlook account whose SMTP address matches the address in the Outlook send settings.
 * It works through an Outlook application from OutlookProvider, and fails with a message when
 * Outlook can't be opened or no account matches.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using PDFShared.Classes._Options;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Finds the Outlook account the Outlook send settings name as sender.
    /// </summary>
    public static class OutlookHelper
    {
        /// <summary>
        /// Without an address in the settings Outlook sends from its default account.
        /// </summary>
        public static bool GetIsEmailAccountNeeded(SendSettings.OutlookSettings settings)
        {
            return !string.IsNullOrEmpty(settings.EmailAddress);
        }

        public static bool TryGetEmailAccount(SendSettings.OutlookSettings settings, out Account account, out string errorMsg)
        {
            account = null;
            errorMsg = string.Empty;

            // Null when the application could not be created; OutlookProvider has already logged
            // the cause.
            Application outlookApplication = OutlookProvider.GetOutlookApplication();
            if (outlookApplication == null)
            {
                errorMsg = Translatables.Outlook.OUTLOOKAPPLICATIONCOULDNOTBEOPENED;
                return false;
            }

            foreach (Account outlookAccount in outlookApplication.Session.Accounts)
            {
                // Addresses are compared ignoring case, and the first matching account is used.
                if (string.Equals(outlookAccount.SmtpAddress, settings.EmailAddress, StringComparison.OrdinalIgnoreCase))
                {
                    account = outlookAccount;
                    return true;
                }
            }

            errorMsg = "The Outlook account " + settings.EmailAddress + " was not found.";
            return false;
        }
    }
}
