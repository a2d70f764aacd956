namespace PDFShared.Classes._Service._Task {
    /// <summary>
    /// Delete jobs; all behaviour comes from the base class.
    /// </summary>
    public class TaskDelete : TaskOperator {
        public TaskDelete(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Delete) { }
    }
}
