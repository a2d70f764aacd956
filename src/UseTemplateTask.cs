using PDFShared.Classes;
using PDFShared.Classes._Service;

//This is the actual task
//You can create new tasks by using the <see cref="TaskBase"/> as the base class.
internal sealed class UseTemplateTask : TaskOperator {
    /// <summary>
    /// Declares the template task type; it adds no processing of its own.
    /// </summary>
    public UseTemplateTask(ProcessData processData) : base(processData, TaskSettings.Types.UseTemplate) {
    }
}
