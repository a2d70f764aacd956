/*
 * Inherits every SendSettings member unchanged, adding only a parameterless constructor.
 */
using PDFShared.Classes;

namespace PDFShared.Classes._Options
{
  public class OptionsTransmissions : SendSettings
  {
    #region Constructor

    public OptionsTransmissions() { }

    #endregion
  }
}
