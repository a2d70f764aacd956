namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsDelete : TaskSettings
    {
        #region fields

        /// <summary>
        /// Created inline, so DeleteSettings is non-null on a new instance.
        /// </summary>
        private DeleteSettings deleteSettings = new DeleteSettings();

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsDelete class.
        /// </summary>
        public TaskSettingsDelete() { }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets a delete-related settings associated with a task.
        /// </summary>
        public DeleteSettings DeleteSettings
        {
            get
            {
                return deleteSettings;
            }
            set
            {
                deleteSettings = value;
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
            return Types.Delete;
        }

        #endregion methods
    }
}
