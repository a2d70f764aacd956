/*
 * Builds and sends task emails through Exchange Web Services. SendWithExchange takes either the
 * task's own send settings or the global ones, resolves placeholders in subject, body and Cc/Bcc,
 * fills the recipients, and then adds attachments in three stages: primary, additional and
 * secondary. Each stage can stop the send by writing an error into the task data and returning
 * false. The message is sent and the task marked successful only when every stage succeeds. Along
 * the way it changes taskData.RecipientEmailAddress and AdditionalAttachmentFilePaths, and adds
 * generated files to tempFilesToDelete, which the caller cleans up. SendHTMLMessage is a simpler
 * path that uses only the global settings.
 */
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFShared.Classes._Options;

namespace PDFShared.Classes._Service
{
    public static class EmailSenderExchange
    {
        public static void SendWithExchange(TaskObjects taskObjects, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
        {
            OptionsTransmissions sendSettings = taskSettings.UseCustomSendSettings ? taskSettings.CustomSendSettings : Options.Instance.Transmissions;
            var service = ExchangeProvider.GetExchangeService(SendSettings.Purposes.Transmission, sendSettings.Exchange);
            var email = new EmailMessage(service);
            email.Subject = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Subject, taskObjects);

            // The To list is split on ";" only, with empty entries dropped, so "a@x;;b@x" yields
            // two recipients; no placeholders are replaced in these addresses.
            taskData.RecipientEmailAddress.Split(new[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(emailAddress =>
            {
                email.ToRecipients.Add(new EmailAddress(emailAddress));
            });

            string cc = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(taskSettings.CC ?? string.Empty, taskObjects.ExtractionResults);
            cc = RecipientListHelper.GetWithPlaceholdersReplaced(cc);
            // Semicolons become commas, so "a@x;b@x" turns into "a@x,b@x"; the split below still
            // accepts either separator.
            cc = cc.Replace(';', ',');
            string bcc = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(taskSettings.BCC ?? string.Empty, taskObjects.ExtractionResults);
            bcc = RecipientListHelper.GetWithPlaceholdersReplaced(bcc);
            bcc = bcc.Replace(';', ',');

            cc.Split(new[] { ";", "," }, System.StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(emailAddress =>
            {
                email.CcRecipients.Add(new EmailAddress(emailAddress));
            });

            bcc.Split(new[] { ";", "," }, System.StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(emailAddress =>
            {
                email.BccRecipients.Add(new EmailAddress(emailAddress));
            });

            // The resolved comma-separated Cc and Bcc strings are appended after a ";" so the
            // recorded recipient string covers them too. For example, "to@x" plus a Cc of
            // "a@x,b@x" gives "to@x;a@x,b@x".
            if (!string.IsNullOrEmpty(cc))
            {
                taskData.RecipientEmailAddress += ";" + cc;
            }
            if (!string.IsNullOrEmpty(bcc))
            {
                taskData.RecipientEmailAddress += ";" + bcc;
            }

            string message = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Message, taskObjects);
            if (!taskSettings.SendHTMLMessage)
            {
                email.Body = new MessageBody(BodyType.Text, message);
            }
            else
            {
                email.Body = new MessageBody(BodyType.HTML, message);
                // Only HTML bodies get their referenced images embedded as inline attachments.
                FinalizeHTMLMessage(email);
            }

            // The && and || short-circuit in order: the primary stage is skipped entirely when
            // SendWithoutPrimaryAttachment is set, and each later stage runs only if the one
            // before succeeded. Order also matters for deduplication, because the primary stage
            // may fill AdditionalAttachmentFilePaths, which the later stages check before
            // attaching.
            if (taskSettings.SendWithoutPrimaryAttachment || AddPrimaryAttachments(taskObjects, email, taskData, taskSettings, tempFilesToDelete))
            {
                if (AddAdditionalAttachments(email, taskData, taskSettings, tempFilesToDelete))
                {
                    if (AddSecondaryAttachments(email, taskObjects, taskData, tempFilesToDelete))
                    {
                        // In EWS, SendAndSaveCopy sends the message and keeps a copy in the
                        // sender's Sent Items.
                        email.SendAndSaveCopy();

                        taskObjects.EmailSent = true;
                        taskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the global transmission settings, does no placeholder replacement and sets no task
        /// status. The single optional attachment is skipped when its path is null or whitespace.
        /// </summary>
        public static void SendHTMLMessage(List<string> recipients, string subject, string body, string attachmentPath = null)
        {
            var service = ExchangeProvider.GetExchangeService(SendSettings.Purposes.Transmission, Options.Instance.Transmissions.Exchange);
            var email = new EmailMessage(service);
            email.Subject = subject;
            recipients.ForEach(recipient => email.ToRecipients.Add(new EmailAddress(recipient)));
            email.Body = new MessageBody(BodyType.HTML, body);
            FinalizeHTMLMessage(email);
            if (!string.IsNullOrWhiteSpace(attachmentPath))
                email.Attachments.AddFileAttachment(attachmentPath);
            email.SendAndSaveCopy();
        }

        /// <summary>
        /// Pairs each image path with the next queued content ID in order, attaches the file inline
        /// under that ID, and replaces every occurrence of the path in the body with the ID. The
        /// queue must hold at least as many IDs as there are images, because Dequeue throws on an
        /// empty queue.
        /// </summary>
        private static void FinalizeHTMLMessage(EmailMessage email)
        {
            EmailHelper.GetImageContentIDs(email.Body.Text, out var contentIds, out var imgList);
            foreach (var img in imgList)
            {
                var contentId = contentIds.Dequeue();
                var attachment = email.Attachments.AddFileAttachment(img);
                attachment.IsInline = true;
                attachment.ContentId = contentId;
                email.Body.Text = email.Body.Text.Replace(img, contentId);
            }
        }

        /// <summary>
        /// Attaches the primary files, encrypting them first when the settings ask for it.
        /// Encrypted copies are added to tempFilesToDelete. If either fetching or encrypting fails,
        /// the error goes into the task data and the method returns false.
        /// </summary>
        private static bool AddPrimaryAttachments(TaskObjects taskObjects, EmailMessage message, TaskDataSendEmail messageTaskData, TaskSettingsSendEmail messageTaskSettings, List<string> tempFilesToDelete)
        {
            // Hole die Anhänge welche standardmäßig gesendet werden
            bool standardFilesSuccess = EmailHelper.GetPrimaryFiles(taskObjects, tempFilesToDelete, out var standardErrorMessage, out var standardFiles);
            if (standardFilesSuccess)
            {
                if (messageTaskSettings.FileEncryptionSettings.Encrypt)
                {
                    if (!FileEncryptor.TryEncryptFiles(taskObjects, standardFiles, out var encryptedStandardFiles, out standardErrorMessage))
                    {
                        messageTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                        messageTaskData.ErrorMessage = standardErrorMessage;
                        return false;
                    }
                    else
                    {
                        tempFilesToDelete.AddRange(encryptedStandardFiles);

                        encryptedStandardFiles.ForEach(file =>
                        {
                            message.Attachments.AddFileAttachment(file);
                        });
                    }
                }
                else
                {
                    standardFiles.ForEach(file =>
                    {
                        message.Attachments.AddFileAttachment(file);
                    });
                }
            }
            else
            {
                messageTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                messageTaskData.ErrorMessage = standardErrorMessage;
                return false;
            }

            // Wenn wir mehr als ein Element haben, fügen wir alle Standard-Dateien als "Zusatzanhänge" hinzu.
            if (standardFiles.Count > 1)
                messageTaskData.AdditionalAttachmentFilePaths.AddRange(standardFiles);

            return true;
        }

        /// <summary>
        /// Fails if any configured path is missing, and the error lists each missing path under a
        /// translated heading followed by a blank line. An empty list passes, because All is true
        /// on an empty sequence, and then attaches nothing.
        /// </summary>
        private static bool AddAdditionalAttachments(EmailMessage message, TaskDataSendEmail messageTaskData, TaskSettingsSendEmail messageTaskSettings, List<string> tempFilesToDelete)
        {
            if (!messageTaskSettings.AdditionalAttachmentFilePaths.All(fp => File.Exists(fp)))
            {
                messageTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                messageTaskData.ErrorMessage = $"{MultilanguageSupport.TranslationShared.AllFilesInAttachmentsNotFound}{System.Environment.NewLine}{System.Environment.NewLine}{string.Join(System.Environment.NewLine, messageTaskSettings.AdditionalAttachmentFilePaths.Where(fp => !File.Exists(fp)))}";
                return false;
            }

            var filesForAttachment = messageTaskSettings.AdditionalAttachmentFilePaths;

            // Wenn die Dateinamen angepasst werden sollen, tun wir das hier; ansonsten können wir die Anhänge direkt zum E-Mail hinzufügen
            if (messageTaskSettings.ReplaceSpecialCharactersInAttachmentNames)
            {
                // Files are attached under copies with normalized names, and those copies are
                // tracked as temporary files.
                filesForAttachment = EmailHelper.GetWithNormalizedFileNames(tempFilesToDelete, messageTaskSettings.AdditionalAttachmentFilePaths);
                tempFilesToDelete.AddRange(filesForAttachment);
            }

            foreach (var filePath in filesForAttachment)
            {
                // A file is skipped if it is already recorded or equals the task's source file.
                // Each attached file is recorded right away, so a path listed twice is attached
                // only once.
                if (!messageTaskData.AdditionalAttachmentFilePaths.Append(messageTaskData.SourceFilePath).Contains(filePath))
                {
                    message.Attachments.AddFileAttachment(filePath);
                    messageTaskData.AdditionalAttachmentFilePaths.Add(filePath);
                }
            }

            return true;
        }

        /// <summary>
        /// Secondary files are fetched in one call and deduplicated the same way. If fetching
        /// fails, nothing is attached, the error is stored and the send is stopped.
        /// </summary>
        private static bool AddSecondaryAttachments(EmailMessage message, TaskObjects taskObjects, TaskDataSendEmail messageTaskData, List<string> tempFilesToDelete)
        {
            // Hole die Anhänge, welche nur gesendet werden, wenn alle Extraktionen erfolgreich waren
            bool secondaryFilesSuccess = EmailHelper.GetSecondaryFiles(taskObjects, tempFilesToDelete, out var secondaryErrorMessage, out var secondaryFiles);
            if (secondaryFilesSuccess)
            {
                foreach (var filePath in secondaryFiles)
                {
                    if (!messageTaskData.AdditionalAttachmentFilePaths.Append(messageTaskData.SourceFilePath).Contains(filePath))
                    {
                        message.Attachments.AddFileAttachment(filePath);
                        messageTaskData.AdditionalAttachmentFilePaths.Add(filePath);
                    }
                }
            }
            else
            {
                messageTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                messageTaskData.ErrorMessage = secondaryErrorMessage;
                return false;
            }

            return true;
        }
    }
}
