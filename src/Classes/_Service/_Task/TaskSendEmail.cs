/*
 * Runs email tasks through TaskOperator with the SendEmail task type.
 */
namespace PDFShared.Classes._Service._Task {
    public class TaskSendEmail : TaskOperator {
        public TaskSendEmail(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.SendEmail) { }
    }
}
