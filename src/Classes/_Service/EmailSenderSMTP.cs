/*
 * Builds and sends email over SMTP with MailKit and MimeKit. SendWithSMTPClient is the task-driven
 * path: it resolves the send settings, expands placeholders in CC/BCC, subject and body, inlines
 * local images for HTML bodies, then adds primary, additional and secondary attachments in that
 * order. Any attachment step that fails writes an error status to the task data and stops before a
 * connection is opened. The plain-text and HTML helpers build simpler messages from explicit
 * recipients. All send paths share the same attachment-name encoding, connect/authenticate
 * sequence and sender resolution.
 */
using HtmlAgilityPack;
using MailKit.Net.Smtp;
using MimeKit;
using MimeKit.Utils;
using PDFShared.Classes._Options;
using PDFShared.Classes._Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDFShared.Classes._Service {

    /// <summary>
    /// Has no instance state; every member is static, so each call builds its own message and SMTP
    /// connection.
    /// </summary>
    public class EmailSenderSMTP {

        /// <summary>
        /// Mutates taskData along the way: recipients, response, status, error text and attachment
        /// list. It also appends to tempFilesToDelete, so the caller must clean those files up
        /// whether or not the send succeeds. Errors from the attachment helpers return early with
        /// an Error status, while exceptions from Connect, Authenticate or Send propagate with the
        /// status left unchanged.
        /// </summary>
        public static void SendWithSMTPClient(TaskObjects taskObjects, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete) {
            // Per-task custom settings replace the global transmission options entirely; the two
            // are not merged field by field.
            OptionsTransmissions options = taskSettings.UseCustomSendSettings ? taskSettings.CustomSendSettings : Options.Instance.Transmissions;

            MailboxAddress sender = GetSender(options);
            string recipient = taskData.RecipientEmailAddress;
            // To addresses are split only on semicolons and parsed before CC/BCC are appended to
            // RecipientEmailAddress below, so those copies never end up in the To list.
            // MailboxAddress.Parse throws on a malformed entry.
            List<MailboxAddress> mailBoxToAddresses = recipient.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList().Select(eMailString => MailboxAddress.Parse(eMailString)).ToList();
            string ccRecipients = taskSettings.CC ?? string.Empty;
            ccRecipients = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(ccRecipients, taskObjects.ExtractionResults);
            ccRecipients = RecipientListHelper.GetWithPlaceholdersReplaced(ccRecipients);
            ccRecipients = ccRecipients.Replace(';', ',');
            string bccRecipients = taskSettings.BCC ?? string.Empty;
            bccRecipients = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(bccRecipients, taskObjects.ExtractionResults);
            bccRecipients = RecipientListHelper.GetWithPlaceholdersReplaced(bccRecipients);
            bccRecipients = bccRecipients.Replace(';', ',');
            List<MailboxAddress> mailBoxCCAddresses = ccRecipients.Split(new[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries).ToList().Select(eMailString => MailboxAddress.Parse(eMailString)).ToList();
            List<MailboxAddress> mailBoxBCCAddresses = bccRecipients.Split(new[] { ";", "," }, StringSplitOptions.RemoveEmptyEntries).ToList().Select(eMailString => MailboxAddress.Parse(eMailString)).ToList();

            if (!string.IsNullOrEmpty(ccRecipients)) {
                taskData.RecipientEmailAddress += "; " + ccRecipients;
            }
            if (!string.IsNullOrEmpty(bccRecipients)) {
                taskData.RecipientEmailAddress += "; " + bccRecipients;
            }

            MimeMessage message = new MimeMessage();
            message.Subject = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Subject, taskObjects);
            message.To.AddRange(mailBoxToAddresses);
            message.From.Add(sender);

            if (!string.IsNullOrEmpty(ccRecipients)) {
                message.Cc.AddRange(mailBoxCCAddresses);
            }

            if (!string.IsNullOrEmpty(bccRecipients)) {
                message.Bcc.AddRange(mailBoxBCCAddresses);
            }

            string body = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Message, taskObjects);

            BodyBuilder bodyBuilder = new BodyBuilder();

            if (!taskSettings.SendHTMLMessage) {
                bodyBuilder.TextBody = body;
            } else {
                bodyBuilder.HtmlBody = body;
                // Runs after HtmlBody is set because it rewrites that property in place.
                GetHtmlWithEmbeddedImages(taskSettings, bodyBuilder);
            }
            // Each helper returns false after writing ProcessStatus and ErrorMessage, and the
            // method then returns without sending or marking the email as sent.
            if (!taskSettings.SendWithoutPrimaryAttachment) {
                if (!PrepopulateWithPrimaryAttachment(taskObjects, bodyBuilder, taskData, taskSettings, tempFilesToDelete)) {
                    return;
                }
            }

            if (!PrepopulateWithAdditionalAttachments(bodyBuilder, taskData, taskSettings, tempFilesToDelete)) {
                return;
            }

            if (!PrepopulateWithSecondaryAttachment(bodyBuilder, taskObjects, taskData, taskSettings, tempFilesToDelete)) {
                return;
            }

            // Copies the Content-Type name into the Content-Disposition filename and switches the
            // name parameter to RFC 2231 encoding, so non-ASCII file names reach mail clients
            // intact under either header.
            foreach (MimeEntity attachment in bodyBuilder.Attachments) {
                if (!string.IsNullOrEmpty(attachment.ContentType.Name)) {
                    attachment.ContentDisposition.FileName = attachment.ContentType.Name;
                    MimeKit.Parameter param;
                    bool foundParam;
                    foundParam = attachment.ContentType.Parameters.TryGetValue("name", out param);
                    if (foundParam) {
                        param.EncodingMethod = ParameterEncodingMethod.Rfc2231;
                    }
                }
            }

            message.Body = bodyBuilder.ToMessageBody();

            using (SmtpClient client = new SmtpClient()) {
                // Timeout is 20 seconds per operation.
                client.CheckCertificateRevocation = options.CheckCertificateRevocation;
                client.Timeout = 20000; //in milliseconds
                // The integer encryption setting is cast straight to SecureSocketOptions, so its
                // values must line up with that enum's members.
                client.Connect(options.Host, (int)options.Port, (MailKit.Security.SecureSocketOptions)options.SMTPEncryption);

                // Authentication is skipped entirely when no user name is configured, which allows
                // relays that accept unauthenticated mail.
                if (!string.IsNullOrWhiteSpace(options.UserName)) {
                    // Must be removed for gmail, yahoo mail and others that don't use XOAUTH2 for smtp at the moment.
                    client.AuthenticationMechanisms.Remove("XOAUTH2");
                    client.Authenticate(options.UserName, options.GetPasswordDecrypted());
                }

                // Stores the server's reply to the send, shortened for Office 365 by
                // GetResponseFormatted.
                taskData.Response = GetResponseFormatted(client.Send(message));

                client.Disconnect(true);
            }

            // Reached only after Send and Disconnect return without throwing.
            taskObjects.EmailSent = true;
            taskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
        }

        /// <summary>
        /// Uses the current local time in the subject, e.g. "Test Email from " followed by the
        /// DateTime.Now string, so repeated tests can be told apart.
        /// </summary>
        public static void SendTestMessage(string recipient, SendSettings sendSettings, out string response) {
            SendPlainTextMessage(new List<string>() { recipient }, "Test Email from " + DateTime.Now, TextProvider.ProcedureHelper.GetTestMessageBody(), sendSettings, out response);
        }

        /// <summary>
        /// Each recipient string must hold exactly one address; there is no splitting on separators
        /// here. The server reply is returned through response.
        /// </summary>
        public static void SendPlainTextMessage(List<string> recipients, string subject, string body, SendSettings sendSettings, out string response, string attachmentPath = null) {
            MimeMessage message = new MimeMessage();
            message.Subject = subject;
            recipients.ForEach(r => message.To.Add(MimeKit.MailboxAddress.Parse(r)));
            message.From.Add(GetSender(sendSettings));

            BodyBuilder bodyBuilder = new BodyBuilder();

            bodyBuilder.TextBody = body;

            // A null path means no attachment. BodyBuilder reads the file from disk, so a missing
            // path throws here.
            if (attachmentPath != null) {
                bodyBuilder.Attachments.Add(attachmentPath);
            }

            foreach (MimeEntity attachment in bodyBuilder.Attachments) {
                if (!string.IsNullOrEmpty(attachment.ContentType.Name)) {
                    attachment.ContentDisposition.FileName = attachment.ContentType.Name;
                    MimeKit.Parameter param;
                    bool foundParam;
                    foundParam = attachment.ContentType.Parameters.TryGetValue("name", out param);
                    if (foundParam) {
                        param.EncodingMethod = ParameterEncodingMethod.Rfc2231;
                    }
                }
            }

            message.Body = bodyBuilder.ToMessageBody();

            using (SmtpClient client = new SmtpClient()) {
                client.CheckCertificateRevocation = sendSettings.CheckCertificateRevocation;
                client.Timeout = 20000; //in milliseconds
                client.Connect(sendSettings.Host, (int)sendSettings.Port, (MailKit.Security.SecureSocketOptions)sendSettings.SMTPEncryption);

                if (!string.IsNullOrWhiteSpace(sendSettings.UserName)) {
                    // Must be removed for gmail, yahoo mail and others that don't use XOAUTH2 for smtp at the moment.
                    client.AuthenticationMechanisms.Remove("XOAUTH2");
                    client.Authenticate(sendSettings.UserName, sendSettings.GetPasswordDecrypted());
                }

                response = GetResponseFormatted(client.Send(message));

                client.Disconnect(true);
            }
        }

        /// <summary>
        /// Same as SendPlainTextMessage, but the body is sent as HTML without image embedding and
        /// the server reply is discarded.
        /// </summary>
        public static void SendHTMLMessage(List<string> recipients, string subject, string body, SendSettings sendSettings, string attachmentPath = null) {
            MimeMessage message = new MimeMessage();
            message.Subject = subject;
            recipients.ForEach(r => message.To.Add(MimeKit.MailboxAddress.Parse(r)));
            message.From.Add(GetSender(sendSettings));

            BodyBuilder bodyBuilder = new BodyBuilder();

            bodyBuilder.HtmlBody = body;

            if (attachmentPath != null) {
                bodyBuilder.Attachments.Add(attachmentPath);
            }

            foreach (MimeEntity attachment in bodyBuilder.Attachments) {
                if (!string.IsNullOrEmpty(attachment.ContentType.Name)) {
                    attachment.ContentDisposition.FileName = attachment.ContentType.Name;
                    MimeKit.Parameter param;
                    bool foundParam;
                    foundParam = attachment.ContentType.Parameters.TryGetValue("name", out param);
                    if (foundParam) {
                        param.EncodingMethod = ParameterEncodingMethod.Rfc2231;
                    }
                }
            }

            message.Body = bodyBuilder.ToMessageBody();

            using (SmtpClient client = new SmtpClient()) {
                client.CheckCertificateRevocation = sendSettings.CheckCertificateRevocation;
                client.Timeout = 20000; //in milliseconds
                client.Connect(sendSettings.Host, (int)sendSettings.Port, (MailKit.Security.SecureSocketOptions)sendSettings.SMTPEncryption);

                if (!string.IsNullOrWhiteSpace(sendSettings.UserName)) {
                    // Must be removed for gmail, yahoo mail and others that don't use XOAUTH2 for smtp at the moment.
                    client.AuthenticationMechanisms.Remove("XOAUTH2");
                    client.Authenticate(sendSettings.UserName, sendSettings.GetPasswordDecrypted());
                }

                client.Send(message);

                client.Disconnect(true);
            }
        }

        /// <summary>
        /// Returns an empty string for null or whitespace input and otherwise the reply unchanged,
        /// except for the Office 365 form.
        /// </summary>
        public static string GetResponseFormatted(string response) {
            if (string.IsNullOrWhiteSpace(response)) {
                return string.Empty;
            }

            // workaround with Office 365 email. It answers like this "2.0.0 OK <...> [Hostname=...]"
            if (response.IndexOf("2.0.0 OK", StringComparison.CurrentCultureIgnoreCase) == 0) {
                return "2.0.0 OK";
            }

            return response;
        }

        private static MimeKit.MailboxAddress GetSender(SendSettings sendSettings) {
            string emailAddress = !string.IsNullOrEmpty(sendSettings.SenderEmailAddress) ? sendSettings.SenderEmailAddress : sendSettings.UserName;
            MimeKit.MailboxAddress sender = new MimeKit.MailboxAddress(
                !string.IsNullOrEmpty(sendSettings.SenderName) ? sendSettings.SenderName : emailAddress, emailAddress

                );
            return sender;
        }

        /// <summary>
        /// Parses the raw taskSettings.Message, not the placeholder-expanded body. Only img sources
        /// that are existing local file paths are embedded; URLs and missing files stay untouched.
        /// </summary>
        private static void GetHtmlWithEmbeddedImages(TaskSettingsSendEmail taskSettings, BodyBuilder bodyBuilder) {

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(taskSettings.Message);

            List<string> allImageSources = doc.DocumentNode.Descendants("img").Select(x => x.GetAttributeValue("src", null)).Where(s => !string.IsNullOrEmpty(s)).Where(s => System.IO.File.Exists(s)).ToList();
            foreach (string path in allImageSources) {
                MimeEntity imageAttachment = bodyBuilder.LinkedResources.Add(path);
                // A generated message-id-style value gives each linked image a unique Content-ID.
                imageAttachment.ContentId = MimeUtils.GenerateMessageId();
                // Replaces every occurrence of the path text anywhere in the HTML, not just inside
                // the src attribute, with the cid: reference to the embedded part.
                bodyBuilder.HtmlBody = bodyBuilder.HtmlBody.Replace(path, "cid:" + imageAttachment.ContentId);
            }
        }

        /// <summary>
        /// On success it attaches either the primary files or, when encryption is enabled, only
        /// their encrypted copies. It returns false with an error status if collecting or
        /// encrypting the files fails.
        /// </summary>
        private static bool PrepopulateWithPrimaryAttachment(TaskObjects taskObjects, BodyBuilder bodyBuilder, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete) {
            if (EmailHelper.GetPrimaryFiles(taskObjects, tempFilesToDelete, out string message, out List<string> files)) {

                if (taskSettings.FileEncryptionSettings.Encrypt) {
                    if (FileEncryptor.TryEncryptFiles(taskObjects, files, out List<string> encryptedFilePaths, out message)) {
                        // Encrypted copies are temporary, so they are queued for deletion after
                        // sending.
                        tempFilesToDelete.AddRange(encryptedFilePaths);
                        encryptedFilePaths.ForEach(p => bodyBuilder.Attachments.Add(p));
                    } else {
                        taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                        taskData.ErrorMessage = message;
                        return false;
                    }
                } else {
                    files.ForEach(p => bodyBuilder.Attachments.Add(p));
                }
            } else {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = message;
                return false;
            }

            // The collected files are recorded in AdditionalAttachmentFilePaths only when there
            // are two or more. These are the unencrypted paths, and recording them makes the later
            // attachment steps skip those paths.
            if (files.Count > 1) {
                taskData.AdditionalAttachmentFilePaths.AddRange(files);
            }
            return true;
        }

        private static bool PrepopulateWithAdditionalAttachments(BodyBuilder bodyBuilder, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete) {
            // All-or-nothing check: if any configured path is missing, nothing is attached and the
            // error lists each missing path on its own line.
            if (!taskSettings.AdditionalAttachmentFilePaths.All(p => File.Exists(p))) {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = TextProvider.ProcedureHelper.CaptureAllRelevantInformation() + " The following additional attachments could not be found: " + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, taskSettings.AdditionalAttachmentFilePaths.Where(p => !File.Exists(p)));
                return false;
            }

            List<string> filePaths = taskSettings.AdditionalAttachmentFilePaths;
            // Normalized file names produce new paths that are queued as temporary files; the
            // configured paths themselves are left as they are.
            if (taskSettings.ReplaceSpecialCharactersInAttachmentNames) {
                filePaths = EmailHelper.GetWithNormalizedFileNames(tempFilesToDelete, taskSettings.AdditionalAttachmentFilePaths);
                tempFilesToDelete.AddRange(filePaths);
            }

            foreach (string path in filePaths) {
                // Append builds a temporary sequence and does not change the list. A path is
                // skipped if it is the source file or was already recorded, and recording it right
                // after attaching also prevents duplicates within this loop.
                if (!taskData.AdditionalAttachmentFilePaths.Append(taskData.SourceFilePath).Contains(path)) {
                    bodyBuilder.Attachments.Add(path);
                    taskData.AdditionalAttachmentFilePaths.Add(path);
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same duplicate rule as the additional attachments. It fails with the helper's
        /// message and an Error status when the secondary files cannot be obtained.
        /// </summary>
        private static bool PrepopulateWithSecondaryAttachment(BodyBuilder bodyBuilder, TaskObjects taskObjects, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete) {
            if (EmailHelper.GetSecondaryFiles(taskObjects, tempFilesToDelete, out string message, out List<string> files)) {
                foreach (string path in files) {
                    if (!taskData.AdditionalAttachmentFilePaths.Append(taskData.SourceFilePath).Contains(path)) {
                        bodyBuilder.Attachments.Add(path);
                        taskData.AdditionalAttachmentFilePaths.Add(path);
                    }
                }
            } else {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = message;
                return false;
            }
            return true;
        }
    }
}
