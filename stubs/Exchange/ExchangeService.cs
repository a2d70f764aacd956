// Stands in for the EWS Managed API's ExchangeService (Microsoft.Exchange.WebServices.Data); no Exchange server is reached.
namespace Microsoft.Exchange.WebServices.Data
{
    public delegate bool AutodiscoverRedirectionUrlValidationCallback(string redirectionUrl);

    public abstract class ExchangeCredentials
    {
    }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password)
            : this(username, password, string.Empty)
        {
        }

        /// <summary>
        /// There is no server to log on to, so the credentials are not kept.
        /// </summary>
        public WebCredentials(string username, string password, string domain)
        {
        }
    }

    public class ExchangeService
    {
        public int Timeout { get; set; } = 100000;

        public ExchangeCredentials Credentials { get; set; }

        public bool UseDefaultCredentials { get; set; }

        /// <summary>
        /// The mailbox the service sends from; set by AutodiscoverUrl.
        /// </summary>
        public string MailboxAddress { get; private set; }

        /// <summary>
        /// Without a server there is nothing to discover: the address is checked and kept as the
        /// mailbox that messages of this service are sent from.
        /// </summary>
        public void AutodiscoverUrl(string emailAddress, AutodiscoverRedirectionUrlValidationCallback validateRedirectionUrlCallback)
        {
            MailboxAddress = MimeKit.MailboxAddress.Parse(emailAddress).Address;
        }
    }
}
