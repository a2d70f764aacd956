/*
 * Passes the process data and the print task type to TaskBase and adds nothing else.
 */
using PDFShared.Classes;
using PDFShared.Classes._Service;


sealed class PrintTaskProcessor : TaskBase
{
    public PrintTaskProcessor(ProcessData processData) : base(processData, TaskSettings.Types.Print) { }
}
