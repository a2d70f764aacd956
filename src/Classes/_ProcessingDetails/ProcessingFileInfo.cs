/*
 * Keeps the processing history of one file: a newest-first list of task records, each opened when
 * a task starts and closed when it finishes. AddStartingTaskInfo adds an open record whose details
 * are only the task-type label from GetTaskType. AddFinishedTaskInfo later finds the newest open
 * record for the same profile and task type, then stamps its end time, status, error and a details
 * text. GetDetailsFinishedTask builds that text either from the first failure flag or error
 * message that is set, or from a type label plus per-type data such as the printer, new name,
 * destination or recipient.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDFShared.Classes._ProcessingDetails
{
    public class ProcessingFileInfo
    {
        private string _filePath = string.Empty;
        private DateTime _processedDate = DateTime.MinValue;
        /// <summary>
        /// Records are inserted at index 0, so the list runs newest first and lookups with
        /// FirstOrDefault reach the latest record before older ones.
        /// </summary>
        private List<ProcessingTaskInfo> _taskInfos = new List<ProcessingTaskInfo>();

        public ProcessingFileInfo()
        { }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public DateTime ProcessedDate
        {
            get { return _processedDate; }
            set { _processedDate = value; }
        }

        public List<ProcessingTaskInfo> TaskInfos
        {
            get { return _taskInfos; }
            set { _taskInfos = value; }
        }

        /// <summary>
        /// Opens a record with status None and no end time; AddFinishedTaskInfo relies on that
        /// unset end time to find the record again.
        /// </summary>
        public void AddStartingTaskInfo(Profile profile, TaskData taskData)
        {
            ProcessingTaskInfo newProcessingTaskInfo = new ProcessingTaskInfo
            {
                ProfileId = profile.General.Id,
                ProfileName = profile.General.Name,
                Details = GetDetailsStartingTask(taskData),
                ProcessStatus = TaskData.TaskProcessStatus.None,
                TaskType = taskData.GetTaskType()
            };

            // Putting the record at the front lets a later finish call match this run rather than
            // an older open record for the same profile and task type.
            TaskInfos.Insert(0, newProcessingTaskInfo);
        }

        /// <summary>
        /// Closes the record opened by AddStartingTaskInfo for the same profile id and task type;
        /// the profile name and task data instance are not part of the match.
        /// </summary>
        public void AddFinishedTaskInfo(Profile profile, TaskData taskData, ProcessedItem processedItem)
        {
            // EndTime still equal to DateTime.MinValue marks a record as open, so a record that is
            // already closed is never matched again; on the newest-first list this picks the
            // latest open one.
            ProcessingTaskInfo finishedPTI = TaskInfos.FirstOrDefault(xPTI => xPTI.ProfileId == profile.General.Id
                                                                              && xPTI.TaskType == taskData.GetTaskType()
                                                                              && xPTI.EndTime == DateTime.MinValue);

            // With no open match, such as a finish without a start, the call changes nothing and
            // raises no error.
            if (finishedPTI != null)
            {
                // The end time is stored in UTC.
                finishedPTI.EndTime = DateTime.UtcNow;
                finishedPTI.Details = GetDetailsFinishedTask(taskData, processedItem);
                finishedPTI.ProcessStatus = processedItem.GetProcessStatus();
                finishedPTI.ErrorMessage = processedItem.ErrorMsg;
            }
        }

        #region Utilities

        private string GetDetailsStartingTask(TaskData taskData)
        {
            return GetTaskType(taskData);
        }

        /// <summary>
        /// Checks run in a fixed order and the first one that applies wins. The group, metadata and
        /// text-reading failures come first, then HasNoText, then the item's error, then the task's
        /// error. Only when none applies is a success text built from a type label and per-type
        /// data.
        /// </summary>
        private string GetDetailsFinishedTask(TaskData taskData, ProcessedItem processedItem)
        {
            // The group-building and group-extraction failures produce the same text: one fixed
            // string, a second fixed string, and the item's error message.
            if (processedItem.GroupBuildingFailed)
            {
                return Strings.dje_zCPGZPKAAXUJRMXD2U6M57KQVMP8L38CXSX() + Strings.dje_zWCQKU7UL(599467080) + processedItem.ErrorMsg;
            }
            if (processedItem.GroupDataExtractionFailed)
            {
                return Strings.dje_zCPGZPKAAXUJRMXD2U6M57KQVMP8L38CXSX() + Strings.dje_zWCQKU7UL(599467080) + processedItem.ErrorMsg;
            }
            if (processedItem.ReadingMetadataFailed)
            {
                return Strings.dje_zT577XD93TLCK8P7256AYTQ7HU45XT4W3Y3() + Strings.dje_zWCQKU7UL(599467080) + processedItem.ErrorMsg;
            }
            if (processedItem.ReadingDocumentTextFailed)
            {
                return Strings.dje_zFFUTJB34KCW3YLEYULU3JUWS7MJECBEHF382BYEU() + Strings.dje_zWCQKU7UL(599467080) + processedItem.ErrorMsg;
            }
            if (processedItem.HasNoText)
            {
                return Strings.dje_qAWV4KGF7RSCKUCLNMPYGBPSR922RSWA54HDEEQ7EGT7FRF6N6KWQ() + Strings.dje_zWCQKU7UL(599467080) + Strings.dje_qCMQNHU9MYQBVCEUE5FLC7KG9RD5VJMAYMMJZHKG4QQQ4SKQTGVZA();
            }
            // An error on the processed item takes priority over one on the task data, so only one
            // message is shown.
            if (!string.IsNullOrEmpty(processedItem.ErrorMsg))
            {
                return GetTaskType(taskData) + Strings.dje_zWCQKU7UL(599474710) + processedItem.ErrorMsg;
            }
            if (!string.IsNullOrEmpty(taskData.ErrorMessage))
            {
                // Leading and trailing '|' and space characters are removed from the task's error,
                // so "| Disk full |" becomes "Disk full".
                return GetTaskType(taskData) + Strings.dje_zWCQKU7UL(599474710) + taskData.ErrorMessage.Trim(new[] { '|', ' ' });
            }

            string taskPrimaryDetails = string.Empty;

            // This label table is separate from GetTaskType, so the start and finish details of
            // one task can use different texts. ChangeFileProtection has a case here, while
            // GetTaskType has ChangePassword instead.
            switch (taskData.GetTaskType())
            {
                case TaskSettings.Types.Rename:
                    taskPrimaryDetails = Strings.dje_z95MD6ET4G8EFR67MWDKBJM9KVUKX8XBSM2();
                    break;

                case TaskSettings.Types.Move:
                    taskPrimaryDetails = Strings.dje_zMUL9YFELX73YWCHVVDBA74US9YRVPDTCTQ();
                    break;

                case TaskSettings.Types.Copy:
                    taskPrimaryDetails = Strings.dje_zVATANA33XQYPUUKSFA72FEQ8M77Q();
                    break;

                case TaskSettings.Types.SaveAttachments:
                    taskPrimaryDetails = Strings.dje_z3AHLQH7ED27H2CN2CFEZP9KKZB6JHRC2BA();
                    break;

                case TaskSettings.Types.SaveExtract:
                    taskPrimaryDetails = Strings.dje_z4Q3Y38CDYE4TP8R7P3ZFXVP65ET584SSCHWZL3C5();
                    break;

                case TaskSettings.Types.Print:
                    taskPrimaryDetails = Strings.dje_zM6FW863NQQ3922TSGHYLGHHUGF9Q();
                    break;

                case TaskSettings.Types.Merge:
                    taskPrimaryDetails = Strings.dje_qAUPQ5WQ32Q7TLG999ACZA2BDKN9W5V6CRMNKJHY6AYDCCP4A9S8Q();
                    break;

                case TaskSettings.Types.Split:
                    taskPrimaryDetails = Strings.dje_zDS7SJ73MRAFL9UVKT2FZC37MRZS9Z8TFJFLKZ4BC5NYFWQHS2ACATL5LCFHQ();
                    break;

                case TaskSettings.Types.SendEmail:
                    taskPrimaryDetails = Strings.dje_zT7QYCGYAQS3JEUPTVV4ZKADZ5VTV57PASZ();
                    break;

                case TaskSettings.Types.OCR:
                    taskPrimaryDetails = Strings.dje_z9NDSU96VXUE2PCZJS3EL5ZQZU4JT79EXKR8CAZZV655FGCA();
                    break;

                case TaskSettings.Types.Delete:
                    taskPrimaryDetails = Strings.dje_qRAEBHCT4P5P3T87PPVVVBWFWXGV9UTY9M2WNDLWM4MK9F38MA9RA();
                    break;

                case TaskSettings.Types.ChangeFileProtection:
                    taskPrimaryDetails = Strings.dje_q9VF3CUDT3EN83H2PP8J6RZUJ24L7BJNNLSQ96E7ALS6WCDQ5BM4Q();
                    break;

                case TaskSettings.Types.UseTemplate:
                    taskPrimaryDetails = Strings.dje_zAYYKYNP8Q9ZL9WHPJV497SJHD8GJ3AHGGQ();
                    break;

                case TaskSettings.Types.None:
                default:
                    taskPrimaryDetails = string.Empty;
                    break;
            }

            // The joining string is added only after a non-blank label, so for None or an unlisted
            // type the result starts directly with the per-type data.
            if (!string.IsNullOrWhiteSpace(taskPrimaryDetails))
            {
                taskPrimaryDetails += Strings.dje_zWCQKU7UL(599467080);
            }

            // Only the first matching type test adds its data. Types not listed here fall through
            // to the IGetTaskDestination check at the end.
            if (taskData is TaskDataPrint)
            {
                taskPrimaryDetails += ((TaskDataPrint)taskData).PrinterName;
            }
            else if (taskData is TaskDataRename)
            {
                taskPrimaryDetails += ((TaskDataRename)taskData).NewName;
            }
            else if (taskData is TaskDataDelete)
            {
                taskPrimaryDetails += Strings.dje_zAMDUYFVFXLT6GDLFM4DZ5UTS3U47YR8KQ64KXJ4T7D89CQA();
            }
            else if (taskData is TaskDataChangeFileProtection)
            {
                taskPrimaryDetails += ((TaskDataChangeFileProtection)taskData).GetDescriptionOfAdjustments();
            }
            else if (taskData is TaskDataSendEmail)
            {
                // Attachment paths are reduced to file names, so "C:\\Out\\a.pdf" is shown as
                // "a.pdf".
                List<string> additionalAttachmentNames = ((TaskDataSendEmail)taskData).AdditionalAttachmentFilePaths.Select(Path.GetFileName).ToList();

                // The bracketed list of extra attachments is built only when there is at least
                // one; otherwise only the recipient address is appended.
                string extraFilesList = additionalAttachmentNames.Any() ? Strings.dje_zWCQKU7UL(599467943) + Strings.dje_zQR4PCMKC4ZEUTS2() + Strings.dje_zWCQKU7UL(599468234) + string.Join(Strings.dje_zWCQKU7UL(599467420), additionalAttachmentNames) + Strings.dje_zWCQKU7UL(599466764) : string.Empty;

                taskPrimaryDetails += ((TaskDataSendEmail)taskData).RecipientEmailAddress + extraFilesList;
            }
            else if (taskData is TaskDataMove)
            {
                // Move and Copy join their AdditionalFileNames as given, without shortening paths,
                // and add the list only when it is non-empty.
                string extraFilesList = ((TaskDataMove)taskData).AdditionalFileNames.Any() ? Strings.dje_zWCQKU7UL(599467943) + Strings.dje_zQR4PCMKC4ZEUTS2() + Strings.dje_zWCQKU7UL(599468234) + string.Join(Strings.dje_zWCQKU7UL(599467420), ((TaskDataMove)taskData).AdditionalFileNames) + Strings.dje_zWCQKU7UL(599466764) : string.Empty;

                taskPrimaryDetails += ((TaskDataMove)taskData).Destination + extraFilesList;
            }
            else if (taskData is TaskDataCopy)
            {
                string extraFilesList = ((TaskDataCopy)taskData).AdditionalFileNames.Any() ? Strings.dje_zWCQKU7UL(599467943) + Strings.dje_zQR4PCMKC4ZEUTS2() + Strings.dje_zWCQKU7UL(599468234) + string.Join(Strings.dje_zWCQKU7UL(599467420), ((TaskDataCopy)taskData).AdditionalFileNames) + Strings.dje_zWCQKU7UL(599466764) : string.Empty;

                taskPrimaryDetails += ((TaskDataCopy)taskData).Destination + extraFilesList;
            }
            else
            {
                // Any other task data that implements IGetTaskDestination contributes its
                // destination; otherwise only the label, if any, is returned.
                if (taskData is IGetTaskDestination)
                {
                    taskPrimaryDetails += ((IGetTaskDestination)taskData).Destination;
                }
            }

            return taskPrimaryDetails;
        }

        /// <summary>
        /// Maps a task type to its label for the starting details and for error texts. It only
        /// reads the type, so it needs no instance state.
        /// </summary>
        private static string GetTaskType(TaskData taskData)
        {
            switch (taskData.GetTaskType())
            {
                case TaskSettings.Types.Rename:
                    return Strings.dje_zFNB3Q8C2T9XD4YLGPWDKCR79CGTTW9KVPS();

                case TaskSettings.Types.Move:
                    return Strings.dje_zCQBHSFY97ZGZJ97994PTJ7BAC4EF3FVY5Q();

                case TaskSettings.Types.Copy:
                    return Strings.dje_z493XAA78PANPE9VQX8W72CZB4KRQ();

                case TaskSettings.Types.SaveAttachments:
                    return Strings.dje_zNCEPZ8ZXKKFNJQ6BE8ZGSSTMG77XG7GC2S();

                case TaskSettings.Types.SaveExtract:
                    return Strings.dje_zJY9QC277VJ56UJ5JGUXABBACVVVE8C7NEQ();

                case TaskSettings.Types.Print:
                    return Strings.dje_zJAVWL8WWNDVG2VNQ756NL6FEKUWQ();

                case TaskSettings.Types.Merge:
                    return Strings.dje_qBU6EWB8ZABSEPYTQKL6WUQ54R78SFZUE5WV4E6BXWGXTUQKLHK6A();

                case TaskSettings.Types.Split:
                    return Strings.dje_zY7J25HC6X9DMMRARVKXSQ7Z3KNXTXYNS6A();

                case TaskSettings.Types.SendEmail:
                    return Strings.dje_zV8QWXSV6AYJN742TZ4NSY3L5FGTMW6R2U3();

                case TaskSettings.Types.OCR:
                    return Strings.dje_z4AHS38JMDQQWQ2DA2RGV24YAN9CD3CKFU2MCES5JDZKWPDZ();

                case TaskSettings.Types.Delete:
                    return Strings.dje_qJGGDZGLKLGRP6KTUBW64W72MKP8MQX88VY8E933ZPRMMQUP3ZWGA();

                case TaskSettings.Types.ChangePassword:
                    return Strings.dje_qBEB472M7GXN5WBQVBS8G3GLE8JJ2CWM4R7JPKZVKEFUZQPR5NPWQ();

                case TaskSettings.Types.UseTemplate:
                    return Strings.dje_zQ2PEV8A7P9BZDDEV32WQ259LFW32X4WKN2();

                // None and any type without a case give an empty label, so the starting details
                // for such a task are blank.
                case TaskSettings.Types.None:
                default:
                    return string.Empty;
            }
        }

        #endregion Utilities
    }
}
