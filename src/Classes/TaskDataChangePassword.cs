namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has gone through a change password task.
    /// </summary>
    public class TaskDataChangePassword : TaskData
    {
        /// <summary>
        /// The operation performed on the file, as defined by
        /// TaskSettingsChangePassword.Operations.
        /// </summary>
        private TaskSettingsChangePassword.Operations fOperation;

        public TaskDataChangePassword()
        {
        }

        /// <summary>
        /// Copies made by GetCopy keep this value, which is the only extra data over TaskData.
        /// </summary>
        public TaskSettingsChangePassword.Operations Operation
        {
            get { return fOperation; }
            set { fOperation = value; }
        }

        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataChangePassword>(this);
        }
    }
}
