/*
 * Runs a send-email task. It takes the task's custom send settings or the global ones, resolves
 * the recipients, and hands the message to the sender for the account type. It then deletes the
 * temporary files the sender registered. The result comes from the process status the sender
 * leaves in the task data; an exception sets Error.
 */
using System;
using System.Collections.Generic;
using PDFShared.Classes._Options;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Sends the file of a send-email task over the account type its send settings name.
    /// </summary>
    public static class EmailOperator
    {
        public static bool PerformTask(TaskObjects taskObjects, TaskDataSendEmail taskData)
        {
            var taskSettings = (TaskSettingsSendEmail)taskObjects.Task;
            // The global transmission settings apply unless the task turns on its own settings.
            SendSettings sendSettings = taskSettings.UseCustomSendSettings ? taskSettings.CustomSendSettings : Options.Instance.Transmissions;
            var tempFilesToDelete = new List<string>();

            try
            {
                taskData.SourceFilePath = taskObjects.PDFInfo.CurrentPath.GetFullPath();

                // The recipients take the same placeholders as CC and BCC.
                string recipients = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(taskSettings.RecipientPlaceholder ?? string.Empty, taskObjects.ExtractionResults);
                // Data placeholders are replaced first, then the recipient list helper replaces
                // its own placeholders in what remains.
                taskData.RecipientEmailAddress = RecipientListHelper.GetWithPlaceholdersReplaced(recipients);

                // An account type not named below sends nothing, and the result then depends on
                // whatever status the task data already holds.
                switch (sendSettings.AccountType)
                {
                    case SendSettings.AccountTypes.Outlook:
                        EmailSenderOutlook.SendWithOutlook(OutlookProvider.GetOutlookApplication(), taskObjects, taskData, taskSettings, tempFilesToDelete);
                        break;
                    case SendSettings.AccountTypes.SMTP:
                        EmailSenderSMTP.SendWithSMTPClient(taskObjects, taskData, taskSettings, tempFilesToDelete);
                        break;
                    case SendSettings.AccountTypes.Exchange:
                        EmailSenderExchange.SendWithExchange(taskObjects, taskData, taskSettings, tempFilesToDelete);
                        break;
                    case SendSettings.AccountTypes.ExchangeOnline:
                        EmailSenderExchangeOnline.SendWithSMTPClient(taskObjects, taskData, taskSettings, tempFilesToDelete);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = (ex.InnerException ?? ex).Message;
            }
            finally
            {
                // This runs in finally, so attachment copies are removed after a failed send as
                // well as a successful one.
                tempFilesToDelete.ForEach(path => FileHelper.TryDeleteFile(path));
            }

            // Success is judged by the status the sender set, not merely by the absence of an
            // exception.
            return taskData.ProcessStatus == TaskData.TaskProcessStatus.Success;
        }
    }
}
