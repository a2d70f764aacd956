namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task data for UseTemplate tasks.
    /// </summary>
    public class TaskDataUseTemplate : TaskData, IGetTaskDestination, IGetTaskProcessStatus
    {
        #region fields

        /// <summary>
        /// Starts empty rather than null, so a new instance always has a usable Destination string.
        /// </summary>
        private string destination = string.Empty;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskDataUseTemplate class.
        /// </summary>
        public TaskDataUseTemplate() { }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets a task destination associated with a task for use as folder path or web address 
        /// when creating a new file.
        /// </summary>
        public string Destination
        {
            get
            {
                return destination;
            }
            set
            {
                destination = value;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Returns a copy of the current object.
        /// </summary>
        /// <returns>A copied object or null.</returns>
        public override object GetCopy()
        {
            // Every member is a plain string property, so a serializer round trip gives a complete
            // copy with no fields to patch afterwards.
            return Serializer.GetObjectCopy<TaskDataUseTemplate>(this);
        }

        #endregion methods
    }
}
