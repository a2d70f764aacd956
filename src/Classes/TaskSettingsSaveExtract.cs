namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsSaveExtract : TaskSettings, IExecutionManager, IStorageManager
    {
        #region fields

        private StorageManager storageManager;
        private DateManager dateManager;
        private ExecutionManager executionManager;
        private ExtractManager extractManager;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsSaveExtract class.
        /// </summary>
        public TaskSettingsSaveExtract()
        {
            // The virtual call returns SaveExtract even during construction, so the storage
            // manager is tagged with this task kind.
            StorageManager = new StorageManager { TaskType = this.GetType() };
            DateManager = new DateManager();
            ExecutionManager = new ExecutionManager();
            // Each member is created here so a fresh instance has no null members. Deserialization
            // may replace them through the setters.
            ExtractManager = new ExtractManager();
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

        /// <summary>
        /// Gets or sets an extract manager associated with a task.
        /// </summary>
        public ExtractManager ExtractManager
        {
            get
            {
                return extractManager;
            }
            set
            {
                extractManager = value;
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
            // The value must stay SaveExtract, because the constructor stamps it into
            // StorageManager.TaskType.
            return Types.SaveExtract;
        }

        #endregion methods
    }
}
