namespace PDFShared.Classes._Service._Task {
    /// <summary>
    /// Change-file-protection jobs; all behaviour comes from the base class.
    /// </summary>
    public class TaskChangeFileProtection : TaskOperator {
        public TaskChangeFileProtection(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.ChangeFileProtection) { }
    }
}
