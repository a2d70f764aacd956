namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsChangePassword : TaskSettings, IExecutionManager
    {
        #region fields

        /// <summary>
        /// Left at the enum default, which is RemovePassword (0), the only defined operation.
        /// </summary>
        private Operations operation;
        /// <summary>
        /// Created inline, so a new instance has non-null managers before the constructor body
        /// runs.
        /// </summary>
        private DateManager dateManager = new DateManager();
        private ExecutionManager executionManager = new ExecutionManager();

        #endregion fields

        #region enums

        /// <summary>
        /// The list of the operations associated with file password management.
        /// </summary>
        public enum Operations
        {
            /// <summary>
            /// Indicates file unprotection, which removes the file owner password.
            /// </summary>
            RemovePassword = 0
        };

        #endregion enums

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsChangePassword class.
        /// </summary>
        public TaskSettingsChangePassword() { }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets a file password operation.
        /// </summary>
        public Operations Operation
        {
            get
            {
                return operation;
            }
            set
            {
                operation = value;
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
            return Types.ChangePassword;
        }

        #endregion methods
    }
}
