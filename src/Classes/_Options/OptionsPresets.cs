namespace PDFShared.Classes._Options
{
  /// <summary>
  /// Values new profiles start with, and print settings applied to all profiles.
  /// </summary>
  public class OptionsPresets
  {
    #region Constructor

    public OptionsPresets() { }

    #endregion

    #region Properties

    public bool StopProcessingAfterApplying { get; set; }

    public bool AutoRotatePages { get; set; } = true;

    public bool AutoCenterContent { get; set; } = true;

    public PagePrintSettings.PrintSizeModeOptions PrintSizeMode { get; set; }

    public int ScalingInPercent { get; set; } = 100;

    /// <summary>
    /// When set, every profile's print tasks ignore the page settings of the document.
    /// </summary>
    public bool IgnorePageSettings { get; set; }

    #endregion
  }
}
