// Stands in for the Outlook host program behind the interop types: saved items go to Drafts, sent ones into the pickup folder (Stubs.PickupFolder).
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using MimeKit;

    public class ApplicationClass : Application
    {
        public dynamic CreateItem(OlItemType ItemType)
        {
            return new MailItemClass();
        }

        /// <summary>
        /// The stand-in host has no accounts of its own: mail goes out from its default account.
        /// </summary>
        public NameSpace Session { get; } = new NameSpaceClass();
    }

    public class NameSpaceClass : NameSpace
    {
        public IEnumerable<Account> Accounts { get; } = new List<Account>();
    }

    public class MailItemClass : MailItem
    {
        private const string cContentIdProperty = "http://schemas.microsoft.com/mapi/proptag/0x3712001F";

        private readonly AttachmentsClass _attachments = new AttachmentsClass();
        private string _text = string.Empty;
        private string _draftPath;

        public Attachments Attachments => _attachments;

        public string Body { get => _text; set => _text = value ?? string.Empty; }

        public string HTMLBody { get => _text; set => _text = value ?? string.Empty; }

        public Inspector GetInspector => new InspectorClass(this);

        public string Subject { get; set; }

        public string BCC { get; set; }

        public string CC { get; set; }

        public string To { get; set; }

        public OlBodyFormat BodyFormat { get; set; } = OlBodyFormat.olFormatPlain;

        public Account SendUsingAccount { get; set; }

        public void Close(OlInspectorClose SaveMode)
        {
            if (SaveMode == OlInspectorClose.olSave)
                Save();
        }

        /// <summary>
        /// There is no window to show; the item is saved to Drafts, where the user finds it.
        /// </summary>
        public void Display(object Modal)
        {
            Save();
        }

        /// <summary>
        /// Saves the item to the Drafts subfolder of the pickup folder, replacing its earlier save.
        /// </summary>
        public void Save()
        {
            DeleteDraft();
            _draftPath = Stubs.PickupFolder.Write(GetMessage(), "Drafts");
        }

        /// <summary>
        /// Moves the item out of Drafts into the pickup folder.
        /// </summary>
        public void Send()
        {
            var message = GetMessage();
            DeleteDraft();
            Stubs.PickupFolder.Write(message);
        }

        private void DeleteDraft()
        {
            if (_draftPath != null)
                File.Delete(_draftPath);
            _draftPath = null;
        }

        private MimeMessage GetMessage()
        {
            var message = new MimeMessage();
            if (!string.IsNullOrEmpty(SendUsingAccount?.SmtpAddress))
                message.From.Add(MailboxAddress.Parse(SendUsingAccount.SmtpAddress));
            message.To.AddRange(GetAddresses(To));
            message.Cc.AddRange(GetAddresses(CC));
            message.Bcc.AddRange(GetAddresses(BCC));
            message.Subject = Subject ?? string.Empty;

            var builder = new BodyBuilder();
            if (BodyFormat == OlBodyFormat.olFormatHTML)
                builder.HtmlBody = _text;
            else
                builder.TextBody = _text;

            foreach (var attachment in _attachments.Items)
            {
                // An attachment given a content id is shown inline in the HTML body.
                if (attachment.Properties.TryGetValue(cContentIdProperty, out var contentId))
                    builder.LinkedResources.Add(attachment.FileName, attachment.Content).ContentId = Convert.ToString(contentId);
                else
                    builder.Attachments.Add(attachment.FileName, attachment.Content);
            }

            message.Body = builder.ToMessageBody();
            return message;
        }

        /// <summary>
        /// Addresses are separated by semicolons, as Outlook takes them.
        /// </summary>
        private static IEnumerable<InternetAddress> GetAddresses(string addresses)
        {
            return (addresses ?? string.Empty).Split(';').Where(address => !string.IsNullOrWhiteSpace(address)).Select(address => MailboxAddress.Parse(address.Trim()));
        }
    }

    public class InspectorClass : Inspector
    {
        private readonly MailItemClass _item;

        public InspectorClass(MailItemClass item)
        {
            _item = item;
        }

        public void Close(OlInspectorClose SaveMode)
        {
            _item.Close(SaveMode);
        }
    }

    public class AttachmentsClass : Attachments
    {
        public List<AttachmentClass> Items { get; } = new List<AttachmentClass>();

        /// <summary>
        /// Attaches a copy of the file at Source, as olByValue does.
        /// </summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            var attachment = new AttachmentClass(Convert.ToString(Source));
            Items.Add(attachment);
            return attachment;
        }
    }

    public class AttachmentClass : Attachment, PropertyAccessor
    {
        public AttachmentClass(string path)
        {
            FileName = Path.GetFileName(path);
            Content = File.ReadAllBytes(path);
        }

        public string FileName { get; }

        public byte[] Content { get; }

        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public PropertyAccessor PropertyAccessor => this;

        public void SetProperty(string SchemaName, object Value)
        {
            Properties[SchemaName] = Value;
        }
    }
}
