namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by an OCR task
    /// </summary>
    public class TaskDataOCR : TaskData, IGetTaskDestination, IGetTaskProcessStatus
    {
        /// <summary>
        /// Empty until the OCR task sets its output, so the default state never gives null.
        /// </summary>
        private string fDestination = string.Empty;

        public TaskDataOCR()
        {
        }

        public string Destination
        {
            get { return fDestination; }
            set { fDestination = value; }
        }

        /// <summary>
        /// The override keeps the TaskDataOCR type and destination when the record is copied.
        /// </summary>
        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataOCR>(this);
        }
    }
}
