using Newtonsoft.Json;

namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task data for Split tasks.
    /// </summary>
    public class TaskDataSplit : TaskData, IGetSplittingData, IGetTaskDestination, IGetTaskProcessStatus
    {
        #region fields

        /// <summary>
        /// Starts empty rather than null, so callers reading Destination on a new instance get a
        /// usable string.
        /// </summary>
        private string destination = string.Empty;
        /// <summary>
        /// The batch index is 1-based, so 1 is the first file and 0 is never a valid default.
        /// </summary>
        private int batchIndex = 1;
        private string bookmarkTitle = string.Empty;
        /// <summary>
        /// Stays null until split output is assigned. Callers must allow for a missing Content.
        /// </summary>
        private byte[] content;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskDataSplit class.
        /// </summary>
        public TaskDataSplit() { }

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

        /// <summary>
        /// Gets or sets a batch index (which starts at 1) which represents the index 
        /// of the  files containing this data 
        /// in a current task processing collection including files loaded from splitting previous tasks.
        /// </summary>
        [JsonIgnore]
        public int BatchIndex
        {
            get
            {
                return batchIndex;
            }
            set
            {
                batchIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets a bookmark title associated with split data.
        /// </summary>
        [JsonIgnore]
        public string BookmarkTitle
        {
            get
            {
                return bookmarkTitle;
            }
            set
            {
                bookmarkTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the contents of the split file as a byte array held in memory by the task data object.
        /// </summary>
        [JsonIgnore]
        public byte[] Content
        {
            get
            {
                return content;
            }

            set
            {
                content = value;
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

            // BatchIndex, BookmarkTitle and Content are marked JsonIgnore, so the serialized copy
            // does not carry them. They are assigned by hand afterwards.
            var copy = Serializer.GetObjectCopy<TaskDataSplit>(this);
            copy.BatchIndex = this.BatchIndex;
            copy.BookmarkTitle = this.BookmarkTitle;
            // Only the array reference is copied, so the copy and this object share one byte
            // buffer. Writing into it from either object changes both.
            copy.Content = this.Content;
            return copy;
        }

        #endregion methods
    }
}
