namespace PDFShared.Classes._Options
{
  /// <summary>
  /// The account notifications and reports are sent from.
  /// </summary>
  public class OptionsNotifications : SendSettings
  {
    #region Constructor

    public OptionsNotifications() { }

    #endregion
  }
}
