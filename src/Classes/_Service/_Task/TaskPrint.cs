/*
 * Runs print tasks through TaskOperator with the Print task type.
 */
namespace PDFShared.Classes._Service._Task {
    public class TaskPrint : TaskOperator {
        public TaskPrint(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Print) { }
    }
}
