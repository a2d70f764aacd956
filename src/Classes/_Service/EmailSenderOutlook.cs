/*
 * Builds and sends Outlook mail items through the Outlook interop API in three cases: task-driven
 * emails, a plain-text test message and an HTML notification. For task emails, SendWithOutlook
 * reports its result only through ProcessStatus and ErrorMessage on the task data, returning early
 * when a step fails. It also appends each temporary file it creates to the caller's
 * tempFilesToDelete list. Attachment helpers run in the order primary, additional, secondary, and
 * record attached paths on the task data so later helpers skip files already attached.
 */
using Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json;
using PDFShared.Classes._Options;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileEncryptor = PDFShared.Classes.FileEncryptor;

namespace PDFShared.Classes._Service
{
	public static class EmailSenderOutlook
	{
		/// <summary>
		/// Fills recipients first, then the sender account and body format, then the body text,
		/// attachments, and finally save, display or send.
		/// </summary>
		public static void SendWithOutlook(Microsoft.Office.Interop.Outlook.Application outlookApplication, TaskObjects taskObjects, 
			TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
		{
			// The message text is computed here, but it only goes into the body after the draft is
			// displayed or the inspector is fetched.
			string message = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Message, taskObjects);

			MailItem emailMessage = outlookApplication.CreateItem(OlItemType.olMailItem);
			emailMessage.Subject = EmailHelper.GetTextWithPlaceholdersReplaced(taskSettings.Subject, taskObjects);
			emailMessage.To = taskData.RecipientEmailAddress.Replace(',', ';'); // ListSeparator is not working, therefore the following replace
			
			// A null CC becomes an empty string, so the later Replace calls never see null. Data
			// placeholders are filled first, then recipient-list placeholders, then commas become
			// semicolons.
			var cc = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(taskSettings.CC ?? string.Empty, taskObjects.ExtractionResults);
			cc = RecipientListHelper.GetWithPlaceholdersReplaced(cc);
			cc = cc.Replace(',', ';');
			
			var bcc = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(taskSettings.BCC ?? string.Empty, taskObjects.ExtractionResults);
			bcc = RecipientListHelper.GetWithPlaceholdersReplaced(bcc);
			bcc = bcc.Replace(',', ';');

			emailMessage.CC = cc;
			emailMessage.BCC = bcc;

			if (!string.IsNullOrEmpty(cc))
			{
				taskData.RecipientEmailAddress =
					$"{taskData.RecipientEmailAddress}{Environment.NewLine}{cc}";
			}
			if (!string.IsNullOrEmpty(bcc))
			{
				taskData.RecipientEmailAddress =
					$"{taskData.RecipientEmailAddress}{Environment.NewLine}{bcc}";
			}

			// Per-task custom send settings take precedence over the global Outlook transmission
			// options.
			var outlookSettings = taskSettings.UseCustomSendSettings
						? taskSettings.CustomSendSettings.Outlook
						: Options.Instance.Transmissions.Outlook;
			// Specify Sender
			if (OutlookHelper.GetIsEmailAccountNeeded(outlookSettings))
			{
				// If a required account cannot be found, the task fails here, before any body or
				// attachment is added.
				if (OutlookHelper.TryGetEmailAccount(outlookSettings, out Account account, out string errorMsg))
				{
					emailMessage.SendUsingAccount = account;
				}
				else
				{
					taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
					taskData.ErrorMessage = errorMsg;
					return;
				}
			}

			if (!taskSettings.SendHTMLMessage)
			{
				emailMessage.BodyFormat = OlBodyFormat.olFormatPlain;
			}
			else
			{
				emailMessage.BodyFormat = OlBodyFormat.olFormatHTML;
			}

			// Body and HTMLBody are read only after this step. Any content Outlook has put into
			// the item by then is kept after the message text.
			Inspector inspector = null;
			if (taskSettings.OpenDraft)
				((_MailItem)emailMessage).Display(false);
			else
				inspector = emailMessage.GetInspector; // This is needed to Save the message

			if (!taskSettings.SendHTMLMessage)
			{
				// The task message is prepended, so it comes before whatever the item already
				// holds.
				if (!string.IsNullOrEmpty(emailMessage.Body))
				{
					emailMessage.Body = message + emailMessage.Body;
				}
				else
				{
					emailMessage.Body = message;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(emailMessage.HTMLBody))
				{
					emailMessage.HTMLBody = message + emailMessage.HTMLBody;
				}
				else
				{
					emailMessage.HTMLBody = message;
				}
				// Runs after the final HTML is in place, so every image reference in the combined
				// body is converted.
				AddInlineResources(emailMessage);
			}

			// Add attachments
			if (!taskSettings.SendWithoutPrimaryAttachment)
			{
				if (!AttachFilesToOutlookMailItem(taskObjects, emailMessage, taskData, taskSettings, tempFilesToDelete))
					return;
			}

			// Because of the short-circuit, secondary files are not attempted when the additional
			// attachments fail. Either failure discards the item.
			if (!AttachAdditionalFilesToOutlookMailItem(emailMessage, taskData, taskSettings, tempFilesToDelete)
				|| !AttachSecondaryFilesToOutlookMailItem(emailMessage, taskObjects, taskData, tempFilesToDelete))
			{
				inspector?.Close(OlInspectorClose.olDiscard);
				emailMessage.Close(OlInspectorClose.olDiscard);
				return;
			}

			// The inspector is closed with save before deciding whether to save, keep open or
			// send.
			inspector?.Close(OlInspectorClose.olSave);

			// If SaveAsDraft is set, with or without OpenDraft, the item is saved and not sent.
			// OpenDraft alone leaves the displayed item to the user. With neither flag set, it is
			// sent.
			if (taskSettings.SaveAsDraft || taskSettings.OpenDraft)
			{
				if (taskSettings.SaveAsDraft)
					emailMessage.Save();
			}
			else
			{
				emailMessage.Send();
			}

			// Reached only when every earlier step succeeded.
			taskObjects.EmailSent = true;
			taskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
		}

		/// <summary>
		/// Reports failure only through errorMsg. If the account lookup fails, the message is still
		/// sent without SendUsingAccount, and errorMsg keeps the lookup's message unless an
		/// exception overwrites it.
		/// </summary>
		public static void SendTestMessage(string recipient, out string errorMsg)
		{
			errorMsg = string.Empty;
			Microsoft.Office.Interop.Outlook.Application outlookApplication = OutlookProvider.GetOutlookApplication();
			if (outlookApplication != null)
			{
				try
				{
					MailItem emailMessage = outlookApplication.CreateItem(OlItemType.olMailItem);
					emailMessage.Subject = "KAF Test Message (" + DateTime.Now.ToString() + ")";
					emailMessage.To = recipient;

					var outlookSettings = Options.Instance.Notifications.Outlook;
					// Specify Sender
					if (OutlookHelper.GetIsEmailAccountNeeded(outlookSettings))
					{
						if (OutlookHelper.TryGetEmailAccount(outlookSettings, out Account account, out errorMsg))
						{
							emailMessage.SendUsingAccount = account;
						}
					}
					emailMessage.BodyFormat = OlBodyFormat.olFormatPlain;
					emailMessage.Body = Translatables.NotificationSettings.SENDTESTMESSAGE;
					emailMessage.Send();
				}
				catch (System.Exception ex)
				{
					// The inner exception's message is reported when there is one, otherwise the
					// exception's own.
					errorMsg = (ex.InnerException ?? ex).Message;
				}
			}
			else
				errorMsg = Translatables.Outlook.OUTLOOKAPPLICATIONCOULDNOTBEOPENED;
		}

		/// <summary>
		/// Has no catch, so COM and file errors reach the caller. A failed account lookup is
		/// ignored, and recipients are joined with semicolons.
		/// </summary>
		public static void SendHTMLMessage(Microsoft.Office.Interop.Outlook.Application outlookApplication, List<string> recipients
			, string subject, string body, string attachmentPath = null)
		{
			MailItem emailMessage = outlookApplication.CreateItem(OlItemType.olMailItem);
			emailMessage.Subject = subject;
			emailMessage.To = string.Join(";", recipients);

			var outlookSettings = Options.Instance.Notifications.Outlook;
			// Specify Sender
			if (OutlookHelper.GetIsEmailAccountNeeded(outlookSettings))
			{
				if (OutlookHelper.TryGetEmailAccount(outlookSettings, out Account account, out string errorMsg))
				{
					emailMessage.SendUsingAccount = account;
				}
			}

			emailMessage.BodyFormat = OlBodyFormat.olFormatHTML;
			emailMessage.HTMLBody = body;
			AddInlineResources(emailMessage);

			if (!string.IsNullOrWhiteSpace(attachmentPath))
				emailMessage.Attachments.Add(attachmentPath, OlAttachmentType.olByValue);

			emailMessage.Send();
		}

		/// <summary>
		/// GetImageContentIDs gives a queue of IDs and a list of files in matching order.
		/// contentIDs must hold at least as many entries as tempFiles, since Dequeue throws on an
		/// empty queue.
		/// </summary>
		private static void AddInlineResources(MailItem mailItem)
		{
			EmailHelper.GetImageContentIDs(mailItem.HTMLBody, out var contentIDs, out var tempFiles);

			foreach (var s in tempFiles)
			{
				var attachment = mailItem.Attachments.Add(s, OlAttachmentType.olByValue);
				var i = contentIDs.Dequeue();
				// Stores the dequeued ID on the attachment through its property accessor. The same
				// ID then replaces the file path in the HTML.
				attachment.PropertyAccessor.SetProperty(
					"http://schemas.microsoft.com/mapi/proptag/0x3712001F", i);
				// Replaces every occurrence of the path. For example, src="C:\t\a.png" becomes
				// src="cid:" followed by the ID.
				mailItem.HTMLBody = mailItem.HTMLBody.Replace(s, $"cid:{i}");
			}
		}

		/// <summary>
		/// Attaches the primary files, or their encrypted copies. Returns false and sets the error
		/// on the task data if gathering or encryption fails.
		/// </summary>
		static bool AttachFilesToOutlookMailItem(TaskObjects taskObjects, Microsoft.Office.Interop.Outlook.MailItem emailMessage, TaskDataSendEmail taskData, TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
		{
			if (EmailHelper.GetPrimaryFiles(taskObjects, tempFilesToDelete, out string errorMsg, out List<string> filesToAttach))
			{
				if (taskSettings.FileEncryptionSettings.Encrypt)
				{
					if (FileEncryptor.TryEncryptFiles(taskObjects, filesToAttach, out var encryptedFiles, out errorMsg))
					{
						// Encrypted copies are temporary, and only they are attached, never the
						// plain files.
						tempFilesToDelete.AddRange(encryptedFiles);
						encryptedFiles.ForEach(file => emailMessage.Attachments.Add(file, OlAttachmentType.olByValue));
					}
					else
					{
						taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
						taskData.ErrorMessage = errorMsg;
						return false;
					}
				}
				else
				{
					filesToAttach.ForEach(file => emailMessage.Attachments.Add(file, OlAttachmentType.olByValue));
				}
			}
			else
			{
				taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
				taskData.ErrorMessage = errorMsg;
				return false;
			}

			// With more than one primary file, the unencrypted paths are recorded so later helpers
			// skip them. A single file is not recorded here.
			if (filesToAttach.Count > 1)
				taskData.AdditionalAttachmentFilePaths.AddRange(filesToAttach);

			return true;
		}

		static bool AttachAdditionalFilesToOutlookMailItem(Microsoft.Office.Interop.Outlook.MailItem emailMessage, TaskDataSendEmail taskData, 
			TaskSettingsSendEmail taskSettings, List<string> tempFilesToDelete)
		{
			// All-or-nothing check before anything is attached. The error lists each missing path
			// on its own line, after a blank line.
			if (!taskSettings.AdditionalAttachmentFilePaths.All(File.Exists))
			{
				taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
				taskData.ErrorMessage = Translatables.ReportViewer.NOTALLADDITIONALATTACHMENTSFOUND + Environment.NewLine + Environment.NewLine
					+ string.Join(Environment.NewLine, taskSettings.AdditionalAttachmentFilePaths.Where(attachment => !File.Exists(attachment)));
				return false;
			}

			var fileNamesToAttach = taskSettings.AdditionalAttachmentFilePaths;
			if (taskSettings.ReplaceSpecialCharactersInAttachmentNames)
			{
				// Normalized copies are attached instead of the originals, and they are queued for
				// deletion.
				fileNamesToAttach = EmailHelper.GetWithNormalizedFileNames(tempFilesToDelete, taskSettings.AdditionalAttachmentFilePaths);
				tempFilesToDelete.AddRange(fileNamesToAttach);
			}
			foreach (var attachment in fileNamesToAttach)
			{
				// Append builds a new sequence and leaves the list unchanged. A path already
				// recorded or equal to SourceFilePath is skipped, and recording each attached path
				// means repeats attach once.
				if (!taskData.AdditionalAttachmentFilePaths.Append(taskData.SourceFilePath).Contains(attachment))
				{
					emailMessage.Attachments.Add(attachment, OlAttachmentType.olByValue);
					taskData.AdditionalAttachmentFilePaths.Add(attachment);
				}
			}

			return true;
		}

		/// <summary>
		/// Attaches secondary files with the same duplicate check. Returns false and sets the error
		/// if they cannot be gathered.
		/// </summary>
		static bool AttachSecondaryFilesToOutlookMailItem(Microsoft.Office.Interop.Outlook.MailItem emailMessage, TaskObjects taskObjects, TaskDataSendEmail taskData, List<string> tempFilesToDelete)
		{
			if (EmailHelper.GetSecondaryFiles(taskObjects, tempFilesToDelete, out string errorMsg, out List<string> secondaryFiles))
			{
				foreach (var file in secondaryFiles)
				{
					if (!taskData.AdditionalAttachmentFilePaths.Append(taskData.SourceFilePath).Contains(file))
					{
						emailMessage.Attachments.Add(file, OlAttachmentType.olByValue);
						taskData.AdditionalAttachmentFilePaths.Add(file);
					}
				}
			}
			else
			{
				taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
				taskData.ErrorMessage = errorMsg;
				return false;
			}
			return true;
		}
	}
}
