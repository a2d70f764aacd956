namespace PDFShared.Classes._Options
{
  /// <summary>
  /// Messages shown when an e-mail account cannot be used.
  /// </summary>
  public class OptionsEmailSenders
  {
    #region Constructor

    public OptionsEmailSenders() { }

    #endregion

    #region Methods

    public string GetMessageAuthenticationFailed()
    {
      return "Authentication failed. Please sign in to the e-mail account again.";
    }

    public string GetMessageInvalidSMTPSettings()
    {
      return "The e-mail could not be sent. Please check the server settings of the e-mail account.";
    }

    #endregion
  }
}
