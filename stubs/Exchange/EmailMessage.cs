// Stands in for the EWS Managed API's EmailMessage and its parts; sending writes the message into the pickup folder.
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum BodyType
    {
        HTML,
        Text
    }

    /// <summary>
    /// Unlike the EWS class, this stub has only the constructor that takes a body type and text. It
    /// has no parameterless constructor and no implicit conversion from a string.
    /// </summary>
    public class MessageBody
    {
        public MessageBody(BodyType bodyType, string text)
        {
            BodyType = bodyType;
            Text = text;
        }

        public BodyType BodyType { get; set; }

        public string Text { get; set; }
    }

    public class EmailAddress
    {
        public EmailAddress(string smtpAddress)
        {
            Address = smtpAddress;
        }

        public string Address { get; set; }
    }

    /// <summary>
    /// This stub derives from List, so Add takes only an EmailAddress. The EWS collection can also
    /// add straight from a plain SMTP address string.
    /// </summary>
    public class EmailAddressCollection : List<EmailAddress>
    {
    }

    public class FileAttachment
    {
        internal FileAttachment(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }

        public bool IsInline { get; set; }

        public string ContentId { get; set; }
    }

    public class AttachmentCollection : List<FileAttachment>
    {
        public FileAttachment AddFileAttachment(string fileName)
        {
            var attachment = new FileAttachment(fileName);
            Add(attachment);
            return attachment;
        }
    }

    public class EmailMessage
    {
        private readonly ExchangeService _service;

        public EmailMessage(ExchangeService service)
        {
            _service = service;
        }

        public string Subject { get; set; }

        public MessageBody Body { get; set; }

        public EmailAddressCollection ToRecipients { get; } = new EmailAddressCollection();

        public EmailAddressCollection CcRecipients { get; } = new EmailAddressCollection();

        public EmailAddressCollection BccRecipients { get; } = new EmailAddressCollection();

        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        /// <summary>
        /// Writes the message as a .eml file into the pickup folder (Stubs.PickupFolder); the
        /// folder stands for both the server's outbox and the sent items.
        /// </summary>
        public void SendAndSaveCopy()
        {
            var message = new MimeMessage();
            if (!string.IsNullOrEmpty(_service?.MailboxAddress))
                message.From.Add(MailboxAddress.Parse(_service.MailboxAddress));
            ToRecipients.ForEach(address => message.To.Add(MailboxAddress.Parse(address.Address)));
            CcRecipients.ForEach(address => message.Cc.Add(MailboxAddress.Parse(address.Address)));
            BccRecipients.ForEach(address => message.Bcc.Add(MailboxAddress.Parse(address.Address)));
            message.Subject = Subject ?? string.Empty;

            var builder = new BodyBuilder();
            if (Body?.BodyType == BodyType.HTML)
                builder.HtmlBody = Body.Text;
            else
                builder.TextBody = Body?.Text ?? string.Empty;

            foreach (var attachment in Attachments)
            {
                if (attachment.IsInline)
                    builder.LinkedResources.Add(attachment.FileName).ContentId = attachment.ContentId;
                else
                    builder.Attachments.Add(attachment.FileName);
            }

            message.Body = builder.ToMessageBody();
            Stubs.PickupFolder.Write(message);
        }
    }
}
