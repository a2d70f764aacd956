namespace PDFShared.Classes._Service._Task {
    /// <summary>
    /// OCR jobs; all behaviour comes from the base class.
    /// </summary>
    public class TaskOCR : TaskOperator {
        public TaskOCR(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.OCR) { }
    }
}
