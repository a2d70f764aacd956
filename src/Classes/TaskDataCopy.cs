using System.Collections.Generic;

namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a copy task.
    /// </summary>
    public class TaskDataCopy : TaskData, IGetTaskDestination, IGetTaskProcessStatus
    {
        /// <summary>
        /// Starts empty rather than null, so readers can use these values without a null check.
        /// </summary>
        private string fDestination = string.Empty;
        private List<string> fAdditionalFileNames = new List<string>();

        public TaskDataCopy()
        {
        }

        public string Destination
        {
            get { return fDestination; }
            set { fDestination = value; }
        }

        /// <summary>
        /// The setter replaces the whole list, so an outside assignment can set it to null.
        /// </summary>
        public List<string> AdditionalFileNames
        {
            get { return fAdditionalFileNames; }
            set { fAdditionalFileNames = value; }
        }

        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataCopy>(this);
        }
    }
}
