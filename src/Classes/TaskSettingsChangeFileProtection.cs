namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsChangeFileProtection : TaskSettings, IExecutionManager
    {
        #region fields

        /// <summary>
        /// Created at field initialization, so a new instance never holds a null manager. A
        /// deserializer may still replace the manager through its setter.
        /// </summary>
        private FileProtectionManager fileProtectionManager = new FileProtectionManager();
        /// <summary>
        /// Inline initializers run before the constructor body, so all three managers exist before
        /// any other code touches the object.
        /// </summary>
        private DateManager dateManager = new DateManager();
        private ExecutionManager executionManager = new ExecutionManager();

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsChangeFileProtection class.
        /// </summary>
        public TaskSettingsChangeFileProtection() { }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets a file protection manager associated with a task.
        /// </summary>
        public FileProtectionManager FileProtectionManager
        {
            get
            {
                return fileProtectionManager;
            }
            set
            {
                fileProtectionManager = value;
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
            // The settings-to-type mapping depends on this value. It must match the task kind this
            // class describes.
            return Types.ChangeFileProtection;
        }

        #endregion methods
    }
}
