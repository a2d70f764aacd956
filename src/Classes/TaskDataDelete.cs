namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a delete task.
    /// </summary>
    public class TaskDataDelete : TaskData
    {
        /// <summary>
        /// Which kind of delete was performed. It is the only field beyond the base status and
        /// message.
        /// </summary>
        DeleteSettings.DeleteTypes fDeleteType;

        public TaskDataDelete()
        {

        }

        public DeleteSettings.DeleteTypes DeleteType
        {
            get { return fDeleteType; }
            set { fDeleteType = value; }
        }

        /// <summary>
        /// The override keeps the TaskDataDelete type when the record is copied.
        /// </summary>
        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataDelete>(this);
        }
    }
}
