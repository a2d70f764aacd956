using PDFShared.Classes;

namespace PDFShared
{
  sealed class BitnesProcessor : Classes._Service.TaskOperator
  {
    /// <summary>
    /// This processor only runs Merge tasks.
    /// </summary>
    public BitnesProcessor(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Merge) { }
  }
}
