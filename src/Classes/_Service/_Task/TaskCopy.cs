/*
 * Runs copy tasks through TaskOperator with the Copy task type.
 */
namespace PDFShared.Classes._Service._Task {
    class TaskCopy : TaskOperator {
        public TaskCopy(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Copy) { }
    }
}
