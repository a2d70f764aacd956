namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsPrint : TaskSettings
    {
        #region fields

        private PagePrintSettings printSettings;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsPrint class.
        /// </summary>
        public TaskSettingsPrint()
        {
            // Created here so PrintSettings is non-null on a new instance.
            PrintSettings = new PagePrintSettings();
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets a page printing-related settings associated with a task.
        /// </summary>
        public PagePrintSettings PrintSettings
        {
            get
            {
                return printSettings;
            }

            set
            {
                printSettings = value;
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
            return Types.Print;
        }

        #endregion methods
    }
}
