/*
 * Runs save-extract tasks through TaskOperator with the SaveExtract task type.
 */
namespace PDFShared.Classes._Service._Task {
    public class TaskSaveExtract : TaskOperator {
        public TaskSaveExtract(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.SaveExtract) { }
    }
}
