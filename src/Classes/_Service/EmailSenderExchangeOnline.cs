/*
 * Sends email through Exchange Online over SMTP, signing in with OAuth2 access tokens obtained
 * through MSAL. It covers task-driven sends, plain-text and HTML sends, and a test message. Each
 * public entry point is synchronous: it runs the async work on the thread pool and blocks until it
 * finishes. Task sends record their outcome on the TaskDataSendEmail, plain-text sends rethrow
 * failures, and HTML sends only log them. A task send builds the message from its settings
 * (placeholder-expanded recipients, body, inline images, then primary, additional and secondary
 * attachments), and every path ends in SendMessage, which gets a token and talks to the server.
 * The attachment helpers share taskData.AdditionalAttachmentFilePaths to skip duplicates, so
 * primary files are added before additional and secondary ones.
 */
using Decryption;
using HtmlAgilityPack;
using MailKit.Net.Smtp;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensions.Msal;
using MimeKit;
using MimeKit.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MailKit.Security;
using PDFShared.Classes._Options;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// All members are static and keep no state between calls; every send builds its own MSAL
    /// client and SMTP connection.
    /// </summary>
    public class EmailSenderExchangeOnline
    {
        /// <summary>
        /// Never throws for a failed send; the result is read from taskData.ProcessStatus and
        /// taskData.ErrorMessage after it returns.
        /// </summary>
        public static void SendWithSMTPClient(TaskObjects taskObjects, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
        {
            async Task SendAsync()
            {
                try
                {
                    await SendWithSMTPClientAsync(taskObjects, taskData, taskSettings, tempFilesToDelete).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Any exception from building or sending ends here, including
                    // MailboxAddress.Parse failures on bad recipient text; the inner exception's
                    // message is preferred when there is one.
                    ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                    taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                    taskData.ErrorMessage = (ex.InnerException ?? ex).Message;
                }
            }

            // Blocks the caller until the send finishes. SendAsync catches every exception itself,
            // so WaitAll does not throw, and failures are only recorded on taskData.
            // Task.Run starts the send on the thread pool, away from the caller's synchronization
            // context, so blocking here does not deadlock a UI thread.
            Task.WaitAll(new Task[] { Task.Run(SendAsync) });
        }

        private static async Task SendWithSMTPClientAsync(TaskObjects taskObjects, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
        {
            // Custom send settings replace the global transmission options as a whole, including
            // the sender mailbox used just below.
            var sendSettings = taskSettings.UseCustomSendSettings ? taskSettings.CustomSendSettings : Classes._Options.Options.Instance.Transmissions;

            var from = GetMailboxAddress(sendSettings.ExchangeOnline);
            // To addresses are split on ';' only. Split and ToList run here, so appending CC and
            // BCC text to RecipientEmailAddress further down does not change this list. Parsing is
            // deferred until AddRange enumerates it.
            var to = taskData.RecipientEmailAddress.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList().Select(MimeKit.MailboxAddress.Parse);

            string cc = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(taskSettings.CC ?? string.Empty, taskObjects.ExtractionResults);
            cc = RecipientListHelper.GetWithPlaceholdersReplaced(cc);
            cc = cc.Replace(';', ',');

            string bcc = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(taskSettings.BCC ?? string.Empty, taskObjects.ExtractionResults);
            bcc = RecipientListHelper.GetWithPlaceholdersReplaced(bcc);
            bcc = bcc.Replace(';', ',');

            var ccRecipients = cc.Split(new[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries).ToList().Select(MimeKit.MailboxAddress.Parse);
            var bccRecipients = bcc.Split(new[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries).ToList().Select(MimeKit.MailboxAddress.Parse);

            if (!string.IsNullOrEmpty(cc))
            {
                taskData.RecipientEmailAddress += "; CC: " + cc;
            }

            if (!string.IsNullOrEmpty(bcc))
            {
                taskData.RecipientEmailAddress += "; BCC: " + bcc;
            }

            var email = new MimeMessage();
            email.Subject = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Subject, taskObjects);
            email.To.AddRange(to);
            email.From.Add(from);

            if (!string.IsNullOrEmpty(cc))
            {
                email.Cc.AddRange(ccRecipients);
            }

            if (!string.IsNullOrEmpty(bcc))
            {
                email.Bcc.AddRange(bccRecipients);
            }

            var body = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Message, taskObjects);

            var builder = new BodyBuilder();

            // In HTML mode the body must be set before AddLinkedResources, because that method
            // rewrites builder.HtmlBody to point images at content IDs.
            if (!taskSettings.SendHTMLMessage)
            {
                builder.TextBody = body;
            }
            else
            {
                builder.HtmlBody = body;
                AddLinkedResources(taskSettings, builder);
            }

            // Each attachment helper sets the error status and message itself on failure, so an
            // early return leaves taskData marked as an error and nothing is sent.
            if (!taskSettings.SendWithoutPrimaryAttachment && !AddPrimaryAttachments(taskObjects, builder, taskData, taskSettings, tempFilesToDelete))
            {
                return;
            }

            // The || short-circuits, so secondary attachments are only gathered when the
            // additional attachments succeeded.
            if (!AddAdditionalAttachments(builder, taskData, taskSettings, tempFilesToDelete) || !AddSecondaryAttachments(builder, taskObjects, taskData, taskSettings, tempFilesToDelete))
            {
                return;
            }

            // Copies each attachment's content-type name into the Content-Disposition filename and
            // switches the name parameter to RFC 2047 encoding. Mail clients then see the same
            // file name in both headers.
            foreach (var attachment in builder.Attachments)
            {
                if (!string.IsNullOrEmpty(attachment.ContentType.Name))
                {
                    attachment.ContentDisposition.FileName = attachment.ContentType.Name;

                    if (attachment.ContentType.Parameters.TryGetValue("name", out MimeKit.Parameter contentTypeNameParameter))
                    {
                        contentTypeNameParameter.EncodingMethod = ParameterEncodingMethod.Rfc2047;
                    }
                }
            }

            email.Body = builder.ToMessageBody();

            // Connection, authentication and SMTP errors are not caught in SendMessage; they
            // propagate to the catch in SendWithSMTPClient.
            var (success, response, errorMessage) = await SendMessage(sendSettings, email);
            GetResponseFormatted(response);
            // Set once the server returned a response, whether or not that response counted as
            // success.
            taskObjects.EmailSent = true;

            if (success)
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
            }
            else
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                // When the token was obtained but the server reply did not match the expected
                // value, errorMessage is empty, so the task shows an error with an empty message.
                taskData.ErrorMessage = errorMessage ?? string.Empty;
            }
        }

        /// <summary>
        /// Throws only when SendMessage reports a failure with a message, which happens in the
        /// authentication paths. A non-matching server reply is returned as text instead.
        /// </summary>
        private static async Task<string> SendPlainTextMessageAsync(List<string> recipients, string subject, string body, SendSettings sendSettings, string attachmentPath = null)
        {
            var message = new MimeMessage();
            message.Subject = subject;
            recipients.ForEach(recipient => message.To.Add(MimeKit.MailboxAddress.Parse(recipient)));

            message.From.Add(GetMailboxAddress(sendSettings.ExchangeOnline));

            var builder = new BodyBuilder();
            builder.TextBody = body;

            if (attachmentPath != null)
            {
                builder.Attachments.Add(attachmentPath);
            }

            foreach (var attachment in builder.Attachments)
            {
                if (!string.IsNullOrEmpty(attachment.ContentType.Name))
                {
                    attachment.ContentDisposition.FileName = attachment.ContentType.Name;

                    if (attachment.ContentType.Parameters.TryGetValue("name", out MimeKit.Parameter contentTypeNameParameter))
                    {
                        contentTypeNameParameter.EncodingMethod = ParameterEncodingMethod.Rfc2047;
                    }
                }
            }

            message.Body = builder.ToMessageBody();

            var (success, response, errorMessage) = await SendMessage(sendSettings, message);

            // An exception thrown here is turned into an error string by SendPlainTextMessage and
            // rethrown on the caller's thread.
            if (!success && !string.IsNullOrEmpty(errorMessage))
            {
                throw new Exception(errorMessage);
            }

            return GetResponseFormatted(response);
        }

        /// <summary>
        /// Returns a (success, server response, error text) tuple. Authentication failures are
        /// logged and returned as messages, while exceptions from the SMTP calls propagate to the
        /// caller.
        /// </summary>
        private static async Task<(bool Success, string Response, string ErrorMessage)> SendMessage(SendSettings sendSettings, MimeMessage message)
        {
            var options = new PublicClientApplicationOptions
            {
                ClientId = Decrypt.D("27kjNV9r2BeUbUaIDqldxg3enoF9RPOsem74C7alTci8dqszV/NMTMsaDY18tZS2"),
                TenantId = Decrypt.D("27kjNV9r2BeUbUaIDqldxg3enoF9RPOsem74C7alTci8dqszV/NMTMsaDY18tZS2"),
                RedirectUri = Decrypt.D("27kjNV9r2BeUbUaIDqldxg3enoF9RPOsem74C7alTci8dqszV/NMTMsaDY18tZS2")
            };

            // The token cache is stored in a file under MsalCacheHelper.UserRootDirectory, so a
            // user who signed in once can send later without another prompt.
            var cacheFilePath = Path.Combine(MsalCacheHelper.UserRootDirectory, Decrypt.D("27kjNV9r2BekzgZ4O/5BEfFoBbY4/ee97UgySGpduMPqrrbdUwFhTTbIeYLwBmju"), Decrypt.D("27kjNV9r2BextC8vIrJwqiwIcHwm7kKqsukHZIbXsnkTv7ublSes37MSygHpE8vE"));
            var storageProperties = new StorageCreationPropertiesBuilder(Decrypt.D("27kjNV9r2BextC8vIrJwqiwIcHwm7kKqsukHZIbXsnkTv7ublSes37MSygHpE8vE"), cacheFilePath).Build();

            // The cache helper is attached to UserTokenCache before GetAccountsAsync, so accounts
            // saved by earlier runs are found.
            var application = PublicClientApplicationBuilder.CreateWithApplicationOptions(options).Build();
            var scopes = Decrypt.D("27kjNV9r2BeUbUaIDqldxg3enoF9RPOsem74C7alTci8dqszV/NMTMsaDY18tZS2").Split(';');
            (await MsalCacheHelper.CreateAsync(storageProperties)).RegisterCache(application.UserTokenCache);

            var accounts = await application.GetAccountsAsync();
            AuthenticationResult authenticationResult = null;

            try
            {
                // Tries the first cached account. With no cached account, or an expired sign-in,
                // MSAL throws MsalUiRequiredException and the interactive path runs.
                authenticationResult = await application.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).ExecuteAsync();
            }
            catch (MsalUiRequiredException)
            {
                // The interactive sign-in shows a prompt to the user and blocks this send until it
                // completes or fails.
                try
                {
                    authenticationResult = await application.AcquireTokenInteractive(scopes).ExecuteAsync();
                }
                catch (MsalException ex)
                {
                    ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                    return (false, string.Empty, Classes._Options.Options.Instance.EmailSenders.GetMessageAuthenticationFailed() + Environment.NewLine + (ex.InnerException ?? ex).Message);
                }
            }
            catch (Exception ex)
            {
                // Any other failure of the silent attempt is reported with the
                // invalid-SMTP-settings message rather than the authentication message.
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                return (false, string.Empty, Classes._Options.Options.Instance.EmailSenders.GetMessageInvalidSMTPSettings() + Environment.NewLine + (ex.InnerException ?? ex).Message);
            }

            // The SMTP login name is the signed-in account's user name, not the configured sender
            // address.
            var oauth2 = new SaslMechanismOAuth2(authenticationResult.Account.Username, authenticationResult.AccessToken);
            using (var client = new SmtpClient())
            {
                var response = string.Empty;

                // Port 587 with STARTTLS: the connection starts unencrypted and is upgraded before
                // authentication.
                await client.ConnectAsync(Decrypt.D("27kjNV9r2Berpy8LUqamSCjQwKo3NZw3hsOG+R2PF9i5JjQV9QOzERn1fKr/HkNp"), 587, SecureSocketOptions.StartTls);
                await client.AuthenticateAsync(oauth2);
                response = await client.SendAsync(message);
                response = GetResponseFormatted(response);
                // The reply is normalized first, so a reply containing the expected fragment
                // anywhere counts as success once GetResponseFormatted maps it to this value.
                var success = response == Decrypt.D(@"qCAX8UpdD3r4ykyCWBOjGReycaXcbVAj/0sI5B\k=");
                // Passing true sends QUIT before closing. If any earlier await throws, the using
                // block still disposes the client.
                await client.DisconnectAsync(true);

                return (success, response, string.Empty);
            }
        }

        /// <summary>
        /// The subject gets the current local time appended in the culture's default format, so
        /// repeated tests have distinct subjects. Failures are thrown to the caller.
        /// </summary>
        public static string SendTestMessage(string recipient, SendSettings sendSettings)
        {
            return SendPlainTextMessage(new List<string>
            {
                recipient
            }, Decrypt.D("UFXM4tjCgvueKgeq3ml49JVuJ+Ol19RXqFFZ1O6U4FU=") + DateTime.Now, Decrypt.D("ZrDd501wgRO1I0ZEQ7dCRBjCj6rgdCv+uzCeFr+E6HPU6yu34Nkk9zA1Ji7Zpd81xAnWbZPB8sOStNbLAVZjHA=="), sendSettings);
        }

        /// <summary>
        /// Returns the normalized server response. Errors are logged inside the worker, carried out
        /// as the tuple's second item, and rethrown here as a plain Exception holding only the
        /// message text.
        /// </summary>
        public static string SendPlainTextMessage(List<string> recipients, string subject, string body, SendSettings sendSettings, string attachmentPath = null)
        {
            async Task<(string Response, string ErrorMessage)> SendMessageAsync()
            {
                try
                {
                    var response = await SendPlainTextMessageAsync(recipients, subject, body, sendSettings, attachmentPath).ConfigureAwait(false);

                    return (response, string.Empty);
                }
                catch (Exception ex)
                {
                    ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                    return (string.Empty, (ex.InnerException ?? ex).Message);
                }
            }

            var task = Task.Run(SendMessageAsync);

            // The worker catches everything, so WaitAll does not throw and task.Result is always
            // available.
            Task.WaitAll(task);

            var result = task.Result;

            if (!string.IsNullOrEmpty(result.Item2))
            {
                throw new Exception(result.Item2);
            }

            return result.Item1;
        }

        /// <summary>
        /// Failures are only written to the error log; the caller gets no result or exception.
        /// </summary>
        public static void SendHTMLMessage(List<string> recipients, string subject, string body, SendSettings sendSettings, string attachmentPath = null)
        {
            async Task SendAsync()
            {
                try
                {
                    await SendHTMLMessageAsync(recipients, subject, body, sendSettings, attachmentPath).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                }
            }

            Task.WaitAll(new Task[] { Task.Run(SendAsync) });
        }

        private static async Task SendHTMLMessageAsync(List<string> recipients, string subject, string body, SendSettings sendSettings, string attachmentPath = null)
        {
            var message = new MimeMessage();
            message.Subject = subject;
            recipients.ForEach(recipient => message.To.Add(MimeKit.MailboxAddress.Parse(recipient)));

            message.From.Add(GetMailboxAddress(sendSettings.ExchangeOnline));

            var builder = new BodyBuilder();
            builder.HtmlBody = body;

            if (attachmentPath != null)
            {
                builder.Attachments.Add(attachmentPath);
            }

            foreach (var attachment in builder.Attachments)
            {
                if (!string.IsNullOrEmpty(attachment.ContentType.Name))
                {
                    attachment.ContentDisposition.FileName = attachment.ContentType.Name;

                    if (attachment.ContentType.Parameters.TryGetValue("name", out MimeKit.Parameter contentTypeNameParameter))
                    {
                        contentTypeNameParameter.EncodingMethod = ParameterEncodingMethod.Rfc2047;
                    }
                }
            }

            message.Body = builder.ToMessageBody();

            // Success and error text are ignored, so a rejected send is not reported from this
            // path.
            var (_, response, _) = await SendMessage(sendSettings, message);

            GetResponseFormatted(response);
        }

        /// <summary>
        /// Returns empty for null or whitespace. Returns the fixed success text when the response
        /// contains the marker, matched case-insensitively under the current culture. Otherwise the
        /// response comes back unchanged.
        /// </summary>
        public static string GetResponseFormatted(string response)
        {
            if (string.IsNullOrWhiteSpace(response))
            {
                return string.Empty;
            }

            if (response.IndexOf(Decrypt.D("qCAX8UpdD3r4ykyCWBOjGRO33x8EO9NeMS/GuQ]]"), StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                return Decrypt.D(@"qCAX8UpdD3r4ykyCWBOjGReycaXcbVAj/0sI5B\k=");
            }
            else
            {
                return response;
            }
        }

        private static MailboxAddress GetMailboxAddress(SendSettings.ExchangeOnlineSettings exchangeOnlineSettings)
        {
            var emailAddress = exchangeOnlineSettings.SenderEmailAddress;
            // The display name falls back to the address when no sender name is configured, so the
            // From header always has a name.
            return new MailboxAddress(!string.IsNullOrEmpty(exchangeOnlineSettings.SenderName) ? exchangeOnlineSettings.SenderName : emailAddress, emailAddress);
        }

        /// <summary>
        /// Image sources are read from the raw template in taskSettings.Message, but replaced in
        /// builder.HtmlBody, which already has its placeholders substituted.
        /// </summary>
        private static void AddLinkedResources(TaskSettingsSendEmail taskSettings, BodyBuilder builder)
        {
            var document = new HtmlAgilityPack.HtmlDocument();
            document.LoadHtml(taskSettings.Message);

            var srcs = document.DocumentNode.Descendants("img")
                .Select(e => e.GetAttributeValue("src", null))
                .Where(s => !string.IsNullOrEmpty(s));

            // Only src values that name existing local files are embedded; URLs and missing paths
            // stay as they are.
            foreach (var src in srcs.Where(File.Exists))
            {
                var attachment = builder.LinkedResources.Add(src);
                attachment.ContentId = MimeUtils.GenerateMessageId();
                // Replaces every occurrence of the path text. For example, src "C:\img\logo.png"
                // becomes "cid:<generated id>" wherever that path appears in the body.
                builder.HtmlBody = builder.HtmlBody.Replace(src, $"cid:{attachment.ContentId}");
            }
        }

        /// <summary>
        /// Returns false after setting the error state. On failure, the path out-parameter from the
        /// helpers carries the error message, not a path.
        /// </summary>
        private static bool AddPrimaryAttachments(TaskObjects taskObjects, BodyBuilder builder, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
        {
            if (!EmailHelper.GetPrimaryFiles(taskObjects, tempFilesToDelete, out var primaryFilePath, out var primaryFiles))
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = primaryFilePath;
                return false;
            }

            if (taskSettings.FileEncryptionSettings.Encrypt)
            {
                if (!FileEncryptor.TryEncryptFiles(taskObjects, primaryFiles, out var primaryEncryptedFiles, out primaryFilePath))
                {
                    taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                    taskData.ErrorMessage = primaryFilePath;
                    return false;
                }

                // The encrypted copies are temporary and go on the delete list; the unencrypted
                // originals are not attached in this branch.
                tempFilesToDelete.AddRange(primaryEncryptedFiles);
                primaryEncryptedFiles.ForEach(item => builder.Attachments.Add(item));
            }
            else
            {
                primaryFiles.ForEach(primaryFile => builder.Attachments.Add(primaryFile));
            }

            // The unencrypted paths are recorded only when there are several primary files, which
            // lets the later helpers skip files already attached.
            if (primaryFiles.Count > 1)
            {
                taskData.AdditionalAttachmentFilePaths.AddRange(primaryFiles);
            }

            return true;
        }

        /// <summary>
        /// An empty list passes the File.Exists check, since All is true for no elements. The error
        /// lists every configured path that does not exist, one per line.
        /// </summary>
        private static bool AddAdditionalAttachments(BodyBuilder builder, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
        {
            if (!taskSettings.AdditionalAttachmentFilePaths.All(File.Exists))
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = "Invalid Task Configuration!" + Environment.NewLine + "For the following entries no file path was specified:" +
                    Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, taskSettings.AdditionalAttachmentFilePaths.Where(path => !File.Exists(path)));
                return false;
            }

            List<string> attachmentPaths = taskSettings.AdditionalAttachmentFilePaths;

            // Normalized-name files are temporary and added to the delete list. The original paths
            // are still the ones validated above.
            if (taskSettings.ReplaceSpecialCharactersInAttachmentNames)
            {
                attachmentPaths = EmailHelper.GetWithNormalizedFileNames(tempFilesToDelete, taskSettings.AdditionalAttachmentFilePaths);
                tempFilesToDelete.AddRange(attachmentPaths);
            }

            foreach (var attachmentPath in attachmentPaths)
            {
                // Append builds a new sequence and leaves the list unchanged. The path is skipped
                // when it is already recorded or equals the source file, using case-sensitive
                // string equality, and recording it also drops repeats within the same list.
                if (!taskData.AdditionalAttachmentFilePaths.Append(taskData.SourceFilePath).Contains(attachmentPath))
                {
                    builder.Attachments.Add(attachmentPath);
                    taskData.AdditionalAttachmentFilePaths.Add(attachmentPath);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false after setting the error state; secondaryFilePath then holds the error text
        /// from the helper.
        /// </summary>
        private static bool AddSecondaryAttachments(BodyBuilder builder, TaskObjects taskObjects, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
        {
            if (!EmailHelper.GetSecondaryFiles(taskObjects, tempFilesToDelete, out var secondaryFilePath, out var secondaryFiles))
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = secondaryFilePath;
                return false;
            }

            foreach (var secondaryFile in secondaryFiles)
            {
                // Uses the same duplicate rule as the additional attachments, so a file already
                // added by either earlier step is not attached twice.
                if (!taskData.AdditionalAttachmentFilePaths.Append(taskData.SourceFilePath).Contains(secondaryFile))
                {
                    builder.Attachments.Add(secondaryFile);
                    taskData.AdditionalAttachmentFilePaths.Add(secondaryFile);
                }
            }

            return true;
        }
    }
}
