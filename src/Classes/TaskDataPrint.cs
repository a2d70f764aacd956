namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a print task.
    /// </summary>
    public class TaskDataPrint : TaskData
    {
        private string fPrinterName;
        private string fFileName;

        /// <summary>
        /// Both strings start empty through the properties, so a new record never holds null here.
        /// </summary>
        public TaskDataPrint()
        {
            PrinterName = string.Empty;
            FileName = string.Empty;
        }

        public string PrinterName
        {
            get { return fPrinterName; }
            set { fPrinterName = value; }
        }

        public string FileName
        {
            get { return fFileName; }
            set { fFileName = value; }
        }

        /// <summary>
        /// The override keeps the TaskDataPrint type with its printer and file names when copied.
        /// </summary>
        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataPrint>(this);
        }
    }
}
