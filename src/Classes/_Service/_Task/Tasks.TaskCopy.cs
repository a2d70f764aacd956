/*
 * Declares a copy task with no behaviour of its own, binding the base task to the Copy type.
 */
using PDFShared.Classes;
using PDFShared.Classes._Service;

namespace PDFShared.Classes._Service._Task
{
    public static partial class Tasks
    {
        internal sealed class TaskCopy : BaseTask
        {
            public TaskCopy(ProcessData processData) : base(processData, TaskSettings.Types.Copy) { }
        }
    }
}
