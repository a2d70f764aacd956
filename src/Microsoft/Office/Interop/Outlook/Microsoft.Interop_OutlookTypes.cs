// Stands in for the rest of the Outlook interop types the callers use (Microsoft.Office.Interop.Outlook), beside _MailItem.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlBodyFormat
    {
        olFormatPlain = 1,
        olFormatHTML = 2
    }

    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    /// <summary>
    /// new Application() starts the stand-in Outlook (ApplicationClass).
    /// </summary>
    [ComImport]
    [Guid("5D8C1A2E-4F0B-4C57-9D43-2B7E0F6A1C90")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        /// <summary>
        /// Typed dynamic as an embedded interop method's object result is, so the item can be
        /// assigned to a MailItem.
        /// </summary>
        dynamic CreateItem(OlItemType ItemType);

        NameSpace Session { get; }
    }

    public interface MailItem : _MailItem
    {
    }

    public interface NameSpace
    {
        /// <summary>
        /// The e-mail accounts set up in the profile.
        /// </summary>
        IEnumerable<Account> Accounts { get; }
    }

    public interface Account
    {
        /// <summary>
        /// The address the account sends from.
        /// </summary>
        string SmtpAddress { get; }
    }

    public interface Inspector
    {
        void Close(OlInspectorClose SaveMode);
    }

    public interface Attachments
    {
        Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null);
    }

    public interface Attachment
    {
        PropertyAccessor PropertyAccessor { get; }
    }

    public interface PropertyAccessor
    {
        void SetProperty(string SchemaName, object Value);
    }
}
