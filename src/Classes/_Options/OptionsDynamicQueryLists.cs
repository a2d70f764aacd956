using System.Collections.Generic;
using PDFShared.Classes._Data;

namespace PDFShared.Classes._Options
{
  /// <summary>
  /// The query lists the extraction rules and recipient lists can draw on.
  /// </summary>
  public class OptionsDynamicQueryLists
  {
    #region Constructor

    public OptionsDynamicQueryLists() { }

    #endregion

    #region Properties

    public List<DynamicQueryList> Items { get; set; } = new List<DynamicQueryList>();

    #endregion
  }
}
