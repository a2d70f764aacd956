namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsSaveAttachments : TaskSettings, IExecutionManager, IStorageManager
    {
        #region fields

        private StorageManager storageManager;
        private AttachmentManager attachmentManager;
        private DateManager dateManager;
        private ExecutionManager executionManager;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsSaveAttachments class.
        /// </summary>
        public TaskSettingsSaveAttachments()
        {
            // The virtual call returns SaveAttachments even during construction, so the storage
            // manager is tagged with this task kind.
            StorageManager = new StorageManager { TaskType = this.GetType() };
            // Each member is created here so a fresh instance has no null members. Deserialization
            // may replace them through the setters.
            AttachmentManager = new AttachmentManager();
            DateManager = new DateManager();
            ExecutionManager = new ExecutionManager();
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets a storage manager associated with a task.
        /// </summary>
        public StorageManager StorageManager
        {
            get
            {
                return storageManager;
            }
            set
            {
                storageManager = value;
            }
        }

        /// <summary>
        /// Gets or sets an attachment manager associated with a task.
        /// </summary>
        public AttachmentManager AttachmentManager
        {
            get
            {
                return attachmentManager;
            }
            set
            {
                attachmentManager = value;
            }
        }

        /// <summary>
        /// Gets or sets a date manager associated with a task.
        /// </summary>
        public DateManager DateManager
        {
            get
            {
                return dateManager;
            }
            set
            {
                dateManager = value;
            }
        }

        /// <summary>
        /// Gets or sets an execution manager associated with a task.
        /// </summary>
        public ExecutionManager ExecutionManager
        {
            get
            {
                return executionManager;
            }
            set
            {
                executionManager = value;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Returns the type of this task.
        /// </summary>
        /// <returns>A task type.</returns>
        public override Types GetType()
        {
            // The value must stay SaveAttachments, because the constructor stamps it into
            // StorageManager.TaskType.
            return Types.SaveAttachments;
        }

        #endregion methods
    }
}
