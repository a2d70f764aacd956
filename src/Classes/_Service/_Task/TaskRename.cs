/*
 * Runs rename tasks through TaskOperator with the Rename task type.
 */
namespace PDFShared.Classes._Service._Task {
    public class TaskRename : TaskOperator {
        public TaskRename(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Rename) { }
    }
}
