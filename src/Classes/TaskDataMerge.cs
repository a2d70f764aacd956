namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a merge task.
    /// </summary>
    public class TaskDataMerge : TaskData, IGetTaskDestination, IGetTaskProcessStatus
    {
        /// <summary>
        /// Empty until the merge writes its output, so readers never see null from the default
        /// state.
        /// </summary>
        private string fDestination = string.Empty;

        public TaskDataMerge()
        {
        }

        public string Destination
        {
            get { return fDestination; }
            set { fDestination = value; }
        }

        /// <summary>
        /// The override keeps the TaskDataMerge type when the record is copied.
        /// </summary>
        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataMerge>(this);
        }
    }
}
