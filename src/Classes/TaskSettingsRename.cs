namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsRename : TaskSettings, IExecutionManager, IStorageManager
    {
        #region fields

        private StorageManager storageManager;
        private DateManager dateManager;
        private ExecutionManager executionManager;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsRename class.
        /// </summary>
        public TaskSettingsRename()
        {
            // The virtual call returns Rename even during construction, so the storage manager is
            // tagged with this task kind.
            StorageManager = new StorageManager { TaskType = this.GetType() };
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
            // The value must stay Rename, because the constructor stamps it into
            // StorageManager.TaskType.
            return Types.Rename;
        }

        #endregion methods
    }
}
