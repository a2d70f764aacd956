/*
 * Runs move tasks through TaskOperator with the Move task type.
 */
namespace PDFShared.Classes._Service._Task {
    public class TaskMove : TaskOperator {
        public TaskMove(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Move) { }
    }
}
