/*
 * Merge jobs; the base TaskOperator, given the Merge type, supplies all behaviour.
 */
using PDFShared.Classes;

namespace PDFShared
{
  sealed class MergeTaskProcessor : Classes._Service.TaskOperator
  {
    public MergeTaskProcessor(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Merge) { }
  }
}
