using Newtonsoft.Json;

namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a save attachment task.
    /// </summary>
    public class TaskDataSaveAttachments : TaskData, IGetAttachmentData, IGetTaskDestination, IGetTaskProcessStatus
    {
        /// <summary>
        /// Content has no initial value and stays null until it is set.
        /// </summary>
        private byte[] fContent;
        private string fDestination = string.Empty;
        private string fAttachmentName = string.Empty;

        public TaskDataSaveAttachments()
        {
        }

        /// <summary>
        /// The file the attachment was saved to
        /// </summary>
        public string Destination
        {
            get { return fDestination; }
            set { fDestination = value; }
        }

        /// <summary>
        /// The name of the attachment
        /// </summary>
        public string AttachmentName
        {
            get { return fAttachmentName; }
            set { fAttachmentName = value; }
        }

        /// <summary>
        /// Content is excluded from JSON, so the attachment bytes are never written out by
        /// serialisation.
        /// </summary>
        [JsonIgnore]
        /// <summary>
        /// The content of the attachment
        /// </summary>
        public byte[] Content
        {
            get { return fContent; }
            set { fContent = value; }
        }

        /// <summary>
        /// The serialised copy drops Content because of JsonIgnore, so it is assigned afterwards.
        /// </summary>
        public override object GetCopy()
        {
            //Perform standard copy using serialisation
            TaskDataSaveAttachments taskDataSaveAttachments = Serializer.GetObjectCopy<TaskDataSaveAttachments>(this);

            //Copy the byte[]
            taskDataSaveAttachments.Content = Content;

            // The copy refers to the same byte array as this instance. Changes to the bytes show
            // in both.
            return taskDataSaveAttachments;
        }
    }
}
