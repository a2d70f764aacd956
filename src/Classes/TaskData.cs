/*
 * Holds the outcome of one processed file for the log: a status value and an error message, plus
 * methods that turn them into display text. The status maps to a label from Strings through the
 * static GetProcessStatusText, and the report methods wrap or prefix the same data in
 * report-specific forms. Subclasses add their own fields, override GetCopy with their own type,
 * and are mapped back to a task type by GetTaskType.
 */
using Newtonsoft.Json;
using static PDFShared.Classes.TaskData;

namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is written to the log file
    /// </summary>
    public class TaskData : IGetTaskProcessStatus
    {
        public enum TaskProcessStatus
        { 
            None,
            Success,
            Error,
            NoMatch,
            NoText,
            NotOverwritten
        }

        private TaskProcessStatus fProcessStatus;
        private string fErrorMessage;

        public TaskData()
        {
            ProcessStatus = TaskProcessStatus.None;
            // The message starts empty rather than null, so the formatting methods return an empty
            // string for a record with no error.
            ErrorMessage = string.Empty;
        }

        public TaskProcessStatus ProcessStatus
        {
            get { return fProcessStatus; }
            set { fProcessStatus = value; }
        }

        public string ErrorMessage
        {
            get { return fErrorMessage; }
            set { fErrorMessage = value; }
        }

        public virtual object GetCopy()
        {
            // Copies through Serializer with TaskData as the type argument; each subclass
            // overrides this with its own type argument.
            return Serializer.GetObjectCopy<TaskData>(this);
        }

        public string GetProcessStatusText()
        {
            return GetProcessStatusText(ProcessStatus);
        }

        public string GetErrorMessageFormatted()
        {
            // Prefixes the message with a line break so it can be appended after other text; a
            // null or empty message yields an empty string, so no stray blank line is added.
            if (!string.IsNullOrEmpty(ErrorMessage))
            {
                return Strings.NewLine + ErrorMessage;
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetProcessStatusText(TaskProcessStatus processStatus)
        {
            switch (processStatus)
            {
                case TaskData.TaskProcessStatus.None:
                    return Strings.Unknown;

                case TaskData.TaskProcessStatus.Success:
                    return Strings.Success;

                case TaskData.TaskProcessStatus.Error:
                    return Strings.Error;

                case TaskData.TaskProcessStatus.NoMatch:
                    return Strings.Unmatched;

                case TaskData.TaskProcessStatus.NoText:
                    return Strings.NoText;

                case TaskData.TaskProcessStatus.NotOverwritten:
                    return Strings.NotOverwritten;

                // Reached only for values outside the declared members, such as an integer cast to
                // the enum.
                default:
                    return string.Empty;
            }
        }

        public string GetReportDataProcessStatusPrefix()
        {
            string status = string.Empty;

            // None has no case, so status stays empty and the result is an empty pair of brackets,
            // unlike GetProcessStatusText, which shows Strings.Unknown. Success uses a
            // report-specific string instead of Strings.Success.
            switch (ProcessStatus)
            {
                case TaskData.TaskProcessStatus.Success:
                    status = Strings.ProcessStatusSuccessReportData;
                    break;

                case TaskData.TaskProcessStatus.Error:
                    status = Strings.Error;
                    break;

                case TaskData.TaskProcessStatus.NoMatch:
                    status = Strings.Unmatched;
                    break;

                case TaskData.TaskProcessStatus.NoText:
                    status = Strings.NoText;
                    break;

                case TaskData.TaskProcessStatus.NotOverwritten:
                    status = Strings.NotOverwritten;
                    break;
            }

            return Strings.OpenSquareBracket + status + Strings.CloseSquareBracket;
        }

        public string GetReportDataErrorMessage()
        {
            // Same rule as GetErrorMessageFormatted but with the report line break, so a null or
            // empty message adds nothing.
            if (!string.IsNullOrEmpty(ErrorMessage))
            {
                return Strings.NewLineReportData + ErrorMessage;
            }
            else
            {
                return string.Empty;
            }
        }

        //Return the task type that the task data relates to
        public TaskSettings.Types GetTaskType()
        {
            // Tests the runtime type one class at a time and returns on the first match; a type
            // with no check here, such as TaskDataChangePassword or TaskDataFurtherProcess, falls
            // through to None.
            if (this is TaskDataMerge)
            {
                return TaskSettings.Types.Merge;
            }
            
            if (this is TaskDataSplit)
            {
                return TaskSettings.Types.Split;
            }

            if (this is TaskDataSaveAttachments)
            {
                return TaskSettings.Types.SaveAttachments;
            }

            if (this is TaskDataSaveExtract)
            {
                return TaskSettings.Types.SaveExtract;
            }

            if (this is TaskDataRename)
            {
                return TaskSettings.Types.Rename;
            }

            if (this is TaskDataPrint)
            {
                return TaskSettings.Types.Print;
            }

            if (this is TaskDataMove)
            {
                return TaskSettings.Types.Move;
            }

            if (this is TaskDataCopy)
            {
                return TaskSettings.Types.Copy;
            }

            if (this is TaskDataOCR)
            {
                return TaskSettings.Types.OCR;
            }

            if (this is TaskDataSendEmail)
            {
                return TaskSettings.Types.SendEmail;
            }

            if (this is TaskDataDelete)
            {
                return TaskSettings.Types.Delete;
            }

            if (this is TaskDataChangeFileProtection)
            {
                return TaskSettings.Types.ChangeFileProtection;
            }

            if (this is TaskDataUseTemplate)
            {
                return TaskSettings.Types.UseTemplate;
            }


            //Notify
            if (this is TaskDataNotify)
            {
                return TaskSettings.Types.None;
            }

            return TaskSettings.Types.None;
        }
    }
}
