namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsMove : TaskSettings, IExecutionManager, IStorageManager
    {
        #region fields

        private StorageManager storageManager;
        private MoveAdditionalFilesSettings moveAdditionalFilesSettings;
        private DateManager dateManager;
        private ExecutionManager executionManager;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsMove class.
        /// </summary>
        public TaskSettingsMove()
        {
            // The virtual call returns Move even during construction, so the storage manager is
            // tagged with this task kind.
            StorageManager = new StorageManager { TaskType = this.GetType() };
            // Each member is created here so a fresh instance has no null members. Deserialization
            // may replace them through the setters.
            MoveAdditionalFilesSettings = new MoveAdditionalFilesSettings();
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
        /// Gets or sets a MoveAdditionalFilesSettings associated with a task.
        /// </summary>
        public MoveAdditionalFilesSettings MoveAdditionalFilesSettings
        {
            get
            {
                return moveAdditionalFilesSettings;
            }
            set
            {
                moveAdditionalFilesSettings = value;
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
            // The value must stay Move, because the constructor stamps it into
            // StorageManager.TaskType.
            return Types.Move;
        }

        #endregion methods
    }
}
