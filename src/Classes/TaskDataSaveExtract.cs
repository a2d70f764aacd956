using Newtonsoft.Json;

namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a save extract task.
    /// </summary>
    public class TaskDataSaveExtract : TaskData, IGetExtractManager, IGetTaskDestination, IGetTaskProcessStatus
    {
        private string fDestination = string.Empty;
        /// <summary>
        /// Each new record gets its own ExtractManager, so the property is not null by default.
        /// </summary>
        private ExtractManager fExtractManager = new ExtractManager();

        public TaskDataSaveExtract()
        {
        }

        public string Destination
        {
            get { return fDestination; }
            set { fDestination = value; }
        }

        /// <summary>
        /// The extract manager for this instance.
        /// </summary>
        public ExtractManager ExtractManager
        {
            get { return fExtractManager; }
            set { fExtractManager = value; }
        }

        /// <summary>
        /// The extract manager is carried over only as far as the serialiser copies its members.
        /// </summary>
        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataSaveExtract>(this);
        }
    }
}
