namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by the further process task
    /// </summary>
    public class TaskDataFurtherProcess : TaskData, IGetTaskDestination, IGetTaskProcessStatus
    {
        /// <summary>
        /// Defaults assume the destination is a file, with an empty path until the task sets one.
        /// </summary>
        private string fDestination = string.Empty;
        private bool fDestinationIsFile = true;

        public TaskDataFurtherProcess()
        {
        }

        public string Destination
        {
            get { return fDestination; }
            set { fDestination = value; }
        }

        /// <summary>
        /// Tells readers of Destination whether the path names a file or something else, such as a
        /// folder.
        /// </summary>
        public bool DestinationIsFile
        {
            get { return fDestinationIsFile; }
            set { fDestinationIsFile = value; }
        }

        /// <summary>
        /// The override keeps the TaskDataFurtherProcess type and its destination fields when
        /// copied.
        /// </summary>
        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataFurtherProcess>(this);
        }
    }
}
