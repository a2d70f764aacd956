namespace PDFShared.Classes._Options
{
  /// <summary>
  /// The account e-mails are sent from: an SMTP server, Exchange, Exchange Online or Outlook.
  /// Passwords are stored encrypted, as PasswordManager stores them.
  /// </summary>
  public class SendSettings
  {
    #region Enums

    public enum AccountTypes
    {
      SMTP,
      Outlook,
      Exchange,
      ExchangeOnline
    }

    public enum Purposes
    {
      Notification,
      Transmission
    }

    #endregion

    #region Constructor

    public SendSettings() { }

    #endregion

    #region Properties

    public AccountTypes AccountType { get; set; }

    public string Host { get; set; } = string.Empty;

    public int Port { get; set; } = 587;

    /// <summary>
    /// A MailKit SecureSocketOptions value; 1 (Auto) by default.
    /// </summary>
    public int SMTPEncryption { get; set; } = 1;

    public bool CheckCertificateRevocation { get; set; } = true;

    public string UserName { get; set; } = string.Empty;

    public string Password { get; set; } = string.Empty;

    /// <summary>
    /// Blank means the user name.
    /// </summary>
    public string SenderEmailAddress { get; set; } = string.Empty;

    public string SenderName { get; set; } = string.Empty;

    public ExchangeSettings Exchange { get; set; } = new ExchangeSettings();

    public ExchangeOnlineSettings ExchangeOnline { get; set; } = new ExchangeOnlineSettings();

    public OutlookSettings Outlook { get; set; } = new OutlookSettings();

    #endregion

    #region Methods

    public string GetPasswordDecrypted()
    {
      return new PasswordManager { Password = Password }.GetPasswordDecrypted();
    }

    #endregion

    #region Nested Classes

    public class ExchangeSettings
    {
      public string EmailAddress { get; set; } = string.Empty;

      public bool UseDefaultCredentials { get; set; } = true;

      public string Domain { get; set; } = string.Empty;

      public string UserName { get; set; } = string.Empty;

      public string Password { get; set; } = string.Empty;

      public int TimeoutInSeconds { get; set; } = 100;

      public string GetPasswordDecrypted()
      {
        return new PasswordManager { Password = Password }.GetPasswordDecrypted();
      }
    }

    public class ExchangeOnlineSettings
    {
      public string SenderEmailAddress { get; set; } = string.Empty;

      public string SenderName { get; set; } = string.Empty;
    }

    public class OutlookSettings
    {
      /// <summary>
      /// The Outlook account to send from; blank means Outlook's default account.
      /// </summary>
      public string EmailAddress { get; set; } = string.Empty;
    }

    #endregion
  }
}
