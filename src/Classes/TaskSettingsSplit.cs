namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsSplit : TaskSettings, IExecutionManager, IStorageManager
    {
        #region fields

        private StorageManager storageManager;
        private SplittingSettings splittingSettings;
        private DateManager dateManager;
        private ExecutionManager executionManager;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsSplit class.
        /// </summary>
        public TaskSettingsSplit()
        {
            // The virtual call resolves to this class's override even inside the constructor, so
            // TaskType is Split. The StorageManager is told which task kind owns it.
            StorageManager = new StorageManager { TaskType = this.GetType() };
            // All members are filled in here, so a new instance never exposes a null settings
            // object. A deserializer may replace them later through the setters.
            SplittingSettings = new SplittingSettings();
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
        /// Gets or sets the splitting settings associated with a task.
        /// </summary>
        public SplittingSettings SplittingSettings
        {
            get
            {
                return splittingSettings;
            }
            set
            {
                splittingSettings = value;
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
            // The value must stay Split, because the constructor stamps it into
            // StorageManager.TaskType.
            return Types.Split;
        }

        #endregion methods
    }
}
