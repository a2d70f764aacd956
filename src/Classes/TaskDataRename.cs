namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a rename task.
    /// </summary>
    public class TaskDataRename : TaskData, IGetTaskDestination, IGetTaskProcessStatus
    {
        /// <summary>
        /// All three names start empty. OldName and NewName hold the file name before and after the
        /// rename.
        /// </summary>
        private string fDestination = string.Empty;
        private string fOldName = string.Empty;
        private string fNewName = string.Empty;

        public TaskDataRename()
        {
        }

        public string Destination
        {
            get { return fDestination; }
            set { fDestination = value; }
        }

        /// <summary>
        /// The old name of the file
        /// </summary>
        public string OldName
        {
            get { return fOldName; }
            set { fOldName = value; }
        }

        /// <summary>
        /// The new name of the file
        /// </summary>
        public string NewName
        {
            get { return fNewName; }
            set { fNewName = value; }
        }

        /// <summary>
        /// The override keeps the TaskDataRename type, so a copy carries the destination and both
        /// names.
        /// </summary>
        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataRename>(this);
        }
    }
}
